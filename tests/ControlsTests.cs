/*
 * Tests four custom WinForms controls without showing any form. Each control's handlers are
 * invoked directly through TestEnv.Call, which finds a public or non-public method by name and
 * argument count. Each test then asserts both on the events that were raised and on the state the
 * control ends in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalbeLix;
using RalbeLix.Controls;
using Xunit;

namespace Tests
{
    public class ControlsTests
    {
        [Fact]
        public void MultiSelectBox_RaisesOnSelectAndDeselectOnly_AndSkipsBadIndices()
        {
            var box = new MultiSelectBox();
            box.Items.AddRange(new[] { "a", "b", "c" });
            int raised = 0;
            box.SelectedIndexChanged += (s, e) => raised++;

            // Selecting an item that is already selected must not raise the event again, so two
            // selects of b leave the counter at 1.
            TestEnv.Call(box, "Select", "b");
            TestEnv.Call(box, "Select", "b");
            Assert.Equal(1, raised);
            Assert.Equal(new List<int> { 1 }, box.SelectedIndices);
            TestEnv.Call(box, "Deselect", "b");
            Assert.Equal(2, raised);
            Assert.Empty(box.SelectedIndices);

            // SelectAll is expected to raise nothing: the counter stays at 2 while all three items
            // become selected.
            box.SelectAll();
            Assert.Equal(2, raised);
            Assert.Equal(new List<string> { "a", "b", "c" }, box.GetSelected());

            // The setter keeps only valid, distinct indices. 7 and -1 fall outside the three items
            // and the second 2 is a duplicate, so only index 2 (item c) is left.
            box.SelectedIndices = new List<int> { 2, 7, -1, 2 };
            Assert.Equal(new List<string> { "c" }, box.GetSelected());

            box.Enabled = false;
            // A disabled box is expected to paint LightGray at the horizontal middle, two pixels
            // below the top edge.
            using (var shown = new Bitmap(box.Width, box.Height))
            {
                box.DrawToBitmap(shown, new Rectangle(0, 0, box.Width, box.Height));
                Assert.Equal(Color.LightGray.ToArgb(), shown.GetPixel(box.Width / 2, 2).ToArgb());
            }
        }

        [Fact]
        public void SwitchButton_FlipsBeforeClickHandlersRun()
        {
            var button = new SwitchButton { Checked = true };
            bool seen = true;
            // The handler records Checked while Click runs, so a false read from a starting true
            // shows that the flip happens before handlers.
            button.Click += (s, e) => seen = button.Checked;
            TestEnv.Call(button, "OnClick", EventArgs.Empty);
            Assert.False(seen);
            Assert.False(button.Checked);
        }

        [Fact]
        public void Radio_UnchecksSiblings_AndRaisesCheckedChanged()
        {
            var panel = new Panel();
            var asc = new Radio();
            var desc = new Radio { Checked = true };
            // Sharing one parent panel is what makes the two radios siblings that uncheck each
            // other.
            panel.Controls.Add(asc);
            panel.Controls.Add(desc);
            var changed = new List<Radio>();
            asc.CheckedChanged += (s, e) => changed.Add(asc);
            desc.CheckedChanged += (s, e) => changed.Add(desc);

            TestEnv.Call(asc, "OnClick", EventArgs.Empty);

            Assert.True(asc.Checked);
            Assert.False(desc.Checked);
            Assert.Contains(asc, changed);
            Assert.Contains(desc, changed);
        }

        [Fact]
        public void RoundedTextBox_HandsTextAndKeyUpThrough()
        {
            var box = new RoundedTextBox();
            Keys pressed = Keys.None;
            box.KeyUp += (s, e) => pressed = e.KeyCode;
            box.Text = "51A";
            TextBox inner = Assert.Single(box.Controls.OfType<TextBox>());
            Assert.Equal("51A", inner.Text);

            // A key released in the inner box must surface as the wrapper's own KeyUp.
            TestEnv.Call(inner, "OnKeyUp", new KeyEventArgs(Keys.Enter));
            Assert.Equal(Keys.Enter, pressed);
        }
    }
}
