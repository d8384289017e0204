/*
 * Builds a modal dialog that imitates the standard message box from plain Windows Forms controls:
 * an optional system icon, a word-wrapped label and a right-aligned row of buttons. The form's
 * size is worked out from the measured label and the button count. The enum values passed in pick
 * the icon, the button set and the default button. Each button's DialogResult closes the dialog,
 * and Escape maps to Cancel when that button is present.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MessageBox2008
{
    public class MessageBoxForm : Form
    {
        public MessageBoxForm(string MessageText, string MessageTitle = "", MessageBoxButtons MessageButtons = 0, MessageBoxIcon MessageIcon = 0, MessageBoxDefaultButton MessageDefault = 0, Color BackColor = default, MessageBoxOptions options = 0)
        {
            Text = MessageTitle;
            this.BackColor = BackColor;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            if (options.HasFlag(MessageBoxOptions.RtlReading))
                RightToLeft = RightToLeft.Yes;
            TopMost = (options & (MessageBoxOptions.DefaultDesktopOnly | MessageBoxOptions.ServiceNotification)) != 0;

            // MessageBoxIcon values step by 16 (None 0, Hand 16, Question 32, Exclamation 48,
            // Asterisk 64), so dividing gives the index; for example, Question gives 32 / 16 = 2.
            Icon icon = new[] { null, SystemIcons.Hand, SystemIcons.Question, SystemIcons.Exclamation, SystemIcons.Asterisk }[(int)MessageIcon / 16];
            if (icon != null)
                Controls.Add(new PictureBox { Image = icon.ToBitmap(), Bounds = new Rectangle(12, 12, 32, 32) });
            Label lblText = new Label { Text = MessageText, Location = new Point(icon == null ? 12 : 56, 12) };
            // A proposed width of 400 with height 0 makes the label report the wrapped height it
            // needs.
            lblText.Size = lblText.GetPreferredSize(new Size(400, 0));
            if (options.HasFlag(MessageBoxOptions.RightAlign))
                lblText.TextAlign = ContentAlignment.TopRight;
            Controls.Add(lblText);

            // The index follows MessageBoxButtons (OK 0 through RetryCancel 5), and each word must
            // match a DialogResult name for the Enum.Parse below.
            string[] results = "OK|OK Cancel|Abort Retry Ignore|Yes No Cancel|Yes No|Retry Cancel".Split('|')[(int)MessageButtons].Split(' ');
            // Each button takes a 75-pixel width plus a 6-pixel gap (81). Three buttons need
            // 3*81+6 = 249 pixels before the 12-pixel margin.
            int width = Math.Max(lblText.Right, results.Length * 81 + 6) + 12;
            // The minimum of 44 keeps the buttons below the 32-pixel icon that starts at y 12.
            int top = Math.Max(lblText.Bottom, 44) + 12;
            ClientSize = new Size(width, top + 35);
            for (int i = 0; i < results.Length; i++)
            {
                // Buttons are laid out from the right edge. With width 312 and three buttons, the
                // lefts are 63, 144 and 225, so the last one ends at 300.
                Button button = new Button { Text = results[i], DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), results[i]), Bounds = new Rectangle(width - (results.Length - i) * 81 - 6, top, 75, 23) };
                Controls.Add(button);
                if (button.DialogResult == DialogResult.Cancel)
                    CancelButton = button;
                // MessageBoxDefaultButton steps by 256, so Button2 (256) picks index 1. An index
                // past the last button sets no accept button.
                if (i == (int)MessageDefault / 256)
                {
                    AcceptButton = button;
                    ActiveControl = button;
                }
            }
        }
    }
}
