/*
 * Each test opens a dialog through Show, which starts a one-shot timer that fires inside the modal
 * loop. The timer snapshots the open form, its controls and its focused control into fields, then
 * clicks Cancel or the accept button to close it. The tests then assert against that snapshot and
 * against the returned DialogResult.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MessageBox2008.Tests
{
    public class MessageBox08Tests
    {
        Form dialog;
        Control[] controls;
        Control focused;

        DialogResult Show(Func<DialogResult> show)
        {
            Timer timer = new Timer { Interval = 100 };
            // The timer stops first so it fires only once. Clearing the controls detaches the
            // snapshotted ones, so disposing the closed form does not dispose them too.
            timer.Tick += (s, e) => { timer.Stop(); dialog = Application.OpenForms[0]; focused = dialog.ActiveControl; controls = dialog.Controls.Cast<Control>().ToArray(); (dialog.CancelButton ?? dialog.AcceptButton).PerformClick(); dialog.Controls.Clear(); };
            timer.Start();
            // The call blocks in the dialog's message loop, and that loop is what lets the timer
            // tick.
            return show();
        }

        T[] All<T>() => controls.OfType<T>().ToArray();

        [Fact]
        public void TextIsWrappedInAFixedUntitledDialog()
        {
            // Sixty repeats give 900 characters, enough to force wrapping onto several lines.
            string text = string.Concat(Enumerable.Repeat("a long message ", 60));
            Show(() => MessageBox08.Show(text));
            Label label = All<Label>()[0];
            Button ok = All<Button>()[0];
            Assert.True(label.Text == text && label.Width < 420 && label.Height > 40 && label.Bottom < ok.Top && ok.Bottom < dialog.ClientSize.Height
                && dialog.Text == "" && !dialog.MaximizeBox && !dialog.TopMost && dialog.IsDisposed);
        }

        [Fact]
        public void ButtonsStandInOrderAndEscapeCancels()
        {
            // Each entry is the returned result, then the button texts from left to right. The
            // result is Cancel when that button exists and otherwise the default first button.
            string[] expected = { "OK:OK", "Cancel:OK Cancel", "Abort:Abort Retry Ignore", "Cancel:Yes No Cancel", "Yes:Yes No", "Cancel:Retry Cancel" };
            for (int i = 0; i < 6; i++)
                Assert.Equal(expected[i], Show(() => MessageBox08.Show("m", "t", (MessageBoxButtons)i)) + ":" + string.Join(" ", All<Button>().OrderBy(b => b.Left).Select(b => b.Text)));
        }

        [Fact]
        public void IconDefaultButtonColourAndOptionsApply()
        {
            // Button2 makes No the accept button, and YesNo has no Cancel, so the click returns
            // No.
            DialogResult result = Show(() => MessageBox08.Show("m", "t", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, Color.Pink,
                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading | MessageBoxOptions.ServiceNotification));
            Assert.True(result == DialogResult.No && focused == dialog.AcceptButton && dialog.Text == "t" && dialog.BackColor == Color.Pink);
            Assert.True(dialog.TopMost && dialog.RightToLeft == RightToLeft.Yes && All<Label>()[0].TextAlign == ContentAlignment.TopRight);
            // Only the centre pixel of the 32x32 icon image is compared.
            Assert.Equal(SystemIcons.Question.ToBitmap().GetPixel(16, 16), ((Bitmap)All<PictureBox>()[0].Image).GetPixel(16, 16));
        }
    }
}
