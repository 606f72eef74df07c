namespace FaceAccessUI
{
    partial class FormPerson
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPerson));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.lbl_count = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rd_desc = new RalbeLix.Radio();
            this.rd_asc = new RalbeLix.Radio();
            this.circle1 = new RalbeLix.ProcessingControl();
            this.cb_group = new RalbeLix.Controls.MultiSelectBox();
            this.btn_edit = new RalbeLix.DefaultButton();
            this.txt_search = new RalbeLix.RoundedTextBox();
            this.btn_addPerson = new RalbeLix.DefaultButton();
            this.btn_merge = new RalbeLix.DefaultButton();
            this.btn_delete = new RalbeLix.DangerButton();
            this.btn_export = new RalbeLix.DefaultButton();
            this.btn_search = new RalbeLix.DefaultButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1.SuspendLayout();
            this.panelLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMessage});
            this.statusStrip1.Location = new System.Drawing.Point(0, 610);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1105, 22);
            this.statusStrip1.TabIndex = 34;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblMessage
            // 
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 17);
            // 
            // panelLogo
            // 
            this.panelLogo.BackColor = System.Drawing.Color.FromArgb(232, 240, 250);
            this.panelLogo.Controls.Add(this.lbl_count);
            this.panelLogo.Controls.Add(this.label1);
            this.panelLogo.Controls.Add(this.rd_desc);
            this.panelLogo.Controls.Add(this.rd_asc);
            this.panelLogo.Controls.Add(this.circle1);
            this.panelLogo.Controls.Add(this.cb_group);
            this.panelLogo.Controls.Add(this.btn_edit);
            this.panelLogo.Controls.Add(this.txt_search);
            this.panelLogo.Controls.Add(this.btn_addPerson);
            this.panelLogo.Controls.Add(this.btn_merge);
            this.panelLogo.Controls.Add(this.btn_delete);
            this.panelLogo.Controls.Add(this.btn_export);
            this.panelLogo.Controls.Add(this.btn_search);
            this.panelLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLogo.Location = new System.Drawing.Point(0, 0);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size(1105, 114);
            this.panelLogo.TabIndex = 40;
            // 
            // lbl_count
            // 
            this.lbl_count.AutoSize = true;
            this.lbl_count.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_count.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.lbl_count.Location = new System.Drawing.Point(177, 54);
            this.lbl_count.Name = "lbl_count";
            this.lbl_count.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_count.Size = new System.Drawing.Size(19, 21);
            this.lbl_count.TabIndex = 96;
            this.lbl_count.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.label1.Location = new System.Drawing.Point(107, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 21);
            this.label1.TabIndex = 95;
            this.label1.Text = "Kết quả:";
            // 
            // rd_desc
            // 
            this.rd_desc.Active1 = System.Drawing.Color.Empty;
            this.rd_desc.Active2 = System.Drawing.Color.Empty;
            this.rd_desc.BackColor = System.Drawing.Color.Transparent;
            this.rd_desc.Checked = true;
            this.rd_desc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.rd_desc.ForeColor = System.Drawing.Color.White;
            this.rd_desc.Icon = global::FaceAccessUI.Properties.Resources.sorting_desc_32;
            this.rd_desc.ImageLocation = new System.Drawing.Point(0, 0);
            this.rd_desc.ImageSize = new System.Drawing.Size(24, 24);
            this.rd_desc.Inactive1 = System.Drawing.Color.Empty;
            this.rd_desc.Inactive2 = System.Drawing.Color.Empty;
            this.rd_desc.Location = new System.Drawing.Point(58, 49);
            this.rd_desc.Name = "rd_desc";
            this.rd_desc.Radius = 6;
            this.rd_desc.Size = new System.Drawing.Size(32, 32);
            this.rd_desc.Stroke = 2;
            this.rd_desc.StrokeColor = System.Drawing.Color.DodgerBlue;
            this.rd_desc.TabIndex = 94;
            this.rd_desc.Transparency = false;
            this.rd_desc.CheckedChanged += new System.EventHandler(this.rd_desc_CheckedChanged);
            // 
            // rd_asc
            // 
            this.rd_asc.Active1 = System.Drawing.Color.Empty;
            this.rd_asc.Active2 = System.Drawing.Color.Empty;
            this.rd_asc.BackColor = System.Drawing.Color.Transparent;
            this.rd_asc.Checked = false;
            this.rd_asc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.rd_asc.ForeColor = System.Drawing.Color.White;
            this.rd_asc.Icon = global::FaceAccessUI.Properties.Resources.sorting_asc_32;
            this.rd_asc.ImageLocation = new System.Drawing.Point(0, 0);
            this.rd_asc.ImageSize = new System.Drawing.Size(24, 24);
            this.rd_asc.Inactive1 = System.Drawing.Color.Empty;
            this.rd_asc.Inactive2 = System.Drawing.Color.Empty;
            this.rd_asc.Location = new System.Drawing.Point(20, 49);
            this.rd_asc.Name = "rd_asc";
            this.rd_asc.Radius = 6;
            this.rd_asc.Size = new System.Drawing.Size(32, 32);
            this.rd_asc.Stroke = 2;
            this.rd_asc.StrokeColor = System.Drawing.Color.DodgerBlue;
            this.rd_asc.TabIndex = 93;
            this.rd_asc.Transparency = false;
            // 
            // circle1
            // 
            this.circle1.BackColor = System.Drawing.Color.Transparent;
            this.circle1.IndexColor = System.Drawing.Color.DeepSkyBlue;
            this.circle1.Interval = 50;
            this.circle1.Location = new System.Drawing.Point(879, 8);
            this.circle1.Name = "circle1";
            this.circle1.NCircle = 8;
            this.circle1.Others = System.Drawing.Color.LightGray;
            this.circle1.Radius = 4;
            this.circle1.Size = new System.Drawing.Size(40, 40);
            this.circle1.TabIndex = 92;
            this.circle1.Text = "processingControl1";
            this.circle1.Visible = false;
            // 
            // cb_group
            // 
            this.cb_group.BackColor = System.Drawing.Color.Transparent;
            this.cb_group.BackgroundColor = System.Drawing.Color.Transparent;
            this.cb_group.BorderColor = System.Drawing.Color.FromArgb(92, 133, 200);
            this.cb_group.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cb_group.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cb_group.Location = new System.Drawing.Point(17, 13);
            this.cb_group.Name = "cb_group";
            this.cb_group.Padding = new System.Windows.Forms.Padding(5);
            this.cb_group.SelectedIndices = ((System.Collections.Generic.List<int>)(resources.GetObject("cb_group.SelectedIndices")));
            this.cb_group.Size = new System.Drawing.Size(208, 30);
            this.cb_group.TabIndex = 91;
            this.cb_group.Text = "Chọn phân nhóm";
            this.cb_group.SelectedIndexChanged += new System.EventHandler(this.cb_group_SelectedIndexChanged);
            // 
            // btn_edit
            // 
            this.btn_edit.Active1 = System.Drawing.Color.FromArgb(64, 168, 183);
            this.btn_edit.Active2 = System.Drawing.Color.FromArgb(36, 164, 183);
            this.btn_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_edit.BackColor = System.Drawing.Color.Transparent;
            this.btn_edit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_edit.Enabled = false;
            this.btn_edit.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_edit.ForeColor = System.Drawing.Color.White;
            this.btn_edit.Icon = global::FaceAccessUI.Properties.Resources.edit_32;
            this.btn_edit.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_edit.ImageSize = new System.Drawing.Size(24, 24);
            this.btn_edit.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_edit.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_edit.Location = new System.Drawing.Point(713, 70);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Radius = 6;
            this.btn_edit.Size = new System.Drawing.Size(120, 34);
            this.btn_edit.Stroke = false;
            this.btn_edit.StrokeColor = System.Drawing.Color.Gray;
            this.btn_edit.TabIndex = 60;
            this.btn_edit.Text = "Cập nhật";
            this.btn_edit.Transparency = false;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // txt_search
            // 
            this.txt_search.BackColor = System.Drawing.Color.Transparent;
            this.txt_search.BackgroundColor = System.Drawing.Color.White;
            this.txt_search.BorderColor = System.Drawing.Color.FromArgb(92, 133, 200);
            this.txt_search.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txt_search.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_search.Location = new System.Drawing.Point(231, 13);
            this.txt_search.Multiline = false;
            this.txt_search.Name = "txt_search";
            this.txt_search.Padding = new System.Windows.Forms.Padding(5);
            this.txt_search.Radius = 4;
            this.txt_search.ReadOnly = false;
            this.txt_search.Size = new System.Drawing.Size(250, 30);
            this.txt_search.TabIndex = 59;
            this.txt_search.TabStop = false;
            this.txt_search.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_search_KeyUp);
            // 
            // btn_addPerson
            // 
            this.btn_addPerson.Active1 = System.Drawing.Color.FromArgb(64, 168, 183);
            this.btn_addPerson.Active2 = System.Drawing.Color.FromArgb(36, 164, 183);
            this.btn_addPerson.BackColor = System.Drawing.Color.Transparent;
            this.btn_addPerson.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_addPerson.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_addPerson.ForeColor = System.Drawing.Color.White;
            this.btn_addPerson.Icon = global::FaceAccessUI.Properties.Resources.add32x32;
            this.btn_addPerson.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_addPerson.ImageSize = new System.Drawing.Size(24, 24);
            this.btn_addPerson.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_addPerson.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_addPerson.Location = new System.Drawing.Point(742, 11);
            this.btn_addPerson.Name = "btn_addPerson";
            this.btn_addPerson.Radius = 6;
            this.btn_addPerson.Size = new System.Drawing.Size(131, 34);
            this.btn_addPerson.Stroke = false;
            this.btn_addPerson.StrokeColor = System.Drawing.Color.Gray;
            this.btn_addPerson.TabIndex = 58;
            this.btn_addPerson.Text = "Thêm người";
            this.btn_addPerson.Transparency = false;
            this.btn_addPerson.Click += new System.EventHandler(this.btn_addPerson_Click);
            // 
            // btn_merge
            // 
            this.btn_merge.Active1 = System.Drawing.Color.FromArgb(64, 168, 183);
            this.btn_merge.Active2 = System.Drawing.Color.FromArgb(36, 164, 183);
            this.btn_merge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_merge.BackColor = System.Drawing.Color.Transparent;
            this.btn_merge.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_merge.Enabled = false;
            this.btn_merge.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_merge.ForeColor = System.Drawing.Color.White;
            this.btn_merge.Icon = null;
            this.btn_merge.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_merge.ImageSize = new System.Drawing.Size(0, 0);
            this.btn_merge.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_merge.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_merge.Location = new System.Drawing.Point(839, 70);
            this.btn_merge.Name = "btn_merge";
            this.btn_merge.Radius = 6;
            this.btn_merge.Size = new System.Drawing.Size(120, 34);
            this.btn_merge.Stroke = false;
            this.btn_merge.StrokeColor = System.Drawing.Color.Gray;
            this.btn_merge.TabIndex = 56;
            this.btn_merge.Text = "Gộp";
            this.btn_merge.Transparency = false;
            this.btn_merge.Click += new System.EventHandler(this.btn_merge_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Active1 = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btn_delete.Active2 = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btn_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_delete.BackColor = System.Drawing.Color.Transparent;
            this.btn_delete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_delete.Enabled = false;
            this.btn_delete.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_delete.ForeColor = System.Drawing.Color.White;
            this.btn_delete.Icon = global::FaceAccessUI.Properties.Resources.error_32;
            this.btn_delete.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_delete.ImageSize = new System.Drawing.Size(0, 0);
            this.btn_delete.Inactive1 = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btn_delete.Inactive2 = System.Drawing.Color.Red;
            this.btn_delete.Location = new System.Drawing.Point(965, 70);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Radius = 6;
            this.btn_delete.Size = new System.Drawing.Size(120, 34);
            this.btn_delete.Stroke = false;
            this.btn_delete.StrokeColor = System.Drawing.Color.Gray;
            this.btn_delete.TabIndex = 54;
            this.btn_delete.Text = "Delete";
            this.btn_delete.Transparency = false;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // btn_export
            // 
            this.btn_export.Active1 = System.Drawing.Color.FromArgb(64, 168, 183);
            this.btn_export.Active2 = System.Drawing.Color.FromArgb(36, 164, 183);
            this.btn_export.BackColor = System.Drawing.Color.Transparent;
            this.btn_export.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_export.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_export.ForeColor = System.Drawing.Color.White;
            this.btn_export.Icon = global::FaceAccessUI.Properties.Resources.excel_32;
            this.btn_export.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_export.ImageSize = new System.Drawing.Size(24, 24);
            this.btn_export.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_export.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_export.Location = new System.Drawing.Point(616, 11);
            this.btn_export.Name = "btn_export";
            this.btn_export.Radius = 6;
            this.btn_export.Size = new System.Drawing.Size(120, 34);
            this.btn_export.Stroke = false;
            this.btn_export.StrokeColor = System.Drawing.Color.Gray;
            this.btn_export.TabIndex = 52;
            this.btn_export.Text = "Xuất Excel";
            this.btn_export.Transparency = false;
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // btn_search
            // 
            this.btn_search.Active1 = System.Drawing.Color.FromArgb(64, 168, 183);
            this.btn_search.Active2 = System.Drawing.Color.FromArgb(36, 164, 183);
            this.btn_search.BackColor = System.Drawing.Color.Transparent;
            this.btn_search.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_search.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btn_search.ForeColor = System.Drawing.Color.White;
            this.btn_search.Icon = global::FaceAccessUI.Properties.Resources.search32;
            this.btn_search.ImageLocation = new System.Drawing.Point(0, 0);
            this.btn_search.ImageSize = new System.Drawing.Size(24, 24);
            this.btn_search.Inactive1 = System.Drawing.Color.DeepSkyBlue;
            this.btn_search.Inactive2 = System.Drawing.Color.DodgerBlue;
            this.btn_search.Location = new System.Drawing.Point(490, 11);
            this.btn_search.Name = "btn_search";
            this.btn_search.Radius = 6;
            this.btn_search.Size = new System.Drawing.Size(120, 34);
            this.btn_search.Stroke = false;
            this.btn_search.StrokeColor = System.Drawing.Color.Gray;
            this.btn_search.TabIndex = 51;
            this.btn_search.Text = "Tìm kiếm";
            this.btn_search.Transparency = false;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column11,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column3,
            this.Column9,
            this.Column10});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 114);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 100;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1105, 496);
            this.dataGridView1.TabIndex = 39;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "STT";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Avatar";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "PersonID";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Họ và tên";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 200;
            // 
            // Column5
            // 
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column5.HeaderText = "Ngày sinh";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 150;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "CCCD";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Điện thoại";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Số lần";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Phân nhóm";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 120;
            // 
            // FormPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1105, 632);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelLogo);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPerson";
            this.Text = "Danh sách khuôn mặt";
            this.Load += new System.EventHandler(this.FormPerson_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelLogo.ResumeLayout(false);
            this.panelLogo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblMessage;
        private System.Windows.Forms.Panel panelLogo;
        private System.Windows.Forms.DataGridView dataGridView1;
        private RalbeLix.DefaultButton btn_search;
        private RalbeLix.DefaultButton btn_export;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private RalbeLix.DangerButton btn_delete;
        private RalbeLix.DefaultButton btn_merge;
        private RalbeLix.DefaultButton btn_addPerson;
        private RalbeLix.RoundedTextBox txt_search;
        private RalbeLix.DefaultButton btn_edit;
        private RalbeLix.Controls.MultiSelectBox cb_group;
        private RalbeLix.ProcessingControl circle1;
        private RalbeLix.Radio rd_desc;
        private RalbeLix.Radio rd_asc;
        private System.Windows.Forms.Label lbl_count;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewImageColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
    }
}
