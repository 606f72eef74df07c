using System.Reflection;
using System.Windows.Forms;

namespace WelsaTro
{
    public static class TGMTform
    {
        /// <summary>
        /// Turns on the protected DoubleBuffered property, which stops a busy control flickering.
        /// </summary>
        public static void SetDoubleBuffer(Control control)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, true, null);
        }

        public static void UnselectDatagridview(DataGridView grid)
        {
            grid.ClearSelection();
        }
    }
}
