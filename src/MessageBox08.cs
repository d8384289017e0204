/*
 * Mirrors the static Show overloads of the standard message box, but every overload builds a
 * MessageBoxForm from its arguments, calls ShowDialog on it and returns the resulting
 * DialogResult. Each overload adds one more setting to the previous one's arguments and passes
 * them all to the matching MessageBoxForm constructor. No state is kept between calls, since each
 * call makes and disposes its own form.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MessageBox2008
{
    public class MessageBox08
    {
        public static DialogResult Show(string MessageText)
        {
            MessageBoxForm frmMessageBox = new MessageBoxForm(MessageText);
            // The return inside the using block reads the DialogResult first, then disposes the
            // form as the block exits, so the result is never read from a disposed form.
            using (frmMessageBox)
            return frmMessageBox.ShowDialog();
        }

        public static DialogResult Show(string MessageText, string MessageTitle)
        {
            MessageBoxForm frmMessageBox = new MessageBoxForm(MessageText, MessageTitle);
            using (frmMessageBox)
            return frmMessageBox.ShowDialog();
        }
        public static DialogResult Show(string MessageText, string MessageTitle, MessageBoxButtons MessageButtons)
        {
            MessageBoxForm frmMessageBox = new MessageBoxForm(MessageText, MessageTitle, MessageButtons);
            using (frmMessageBox)
            return frmMessageBox.ShowDialog();
        }
        public static DialogResult Show(string MessageText, string MessageTitle, MessageBoxButtons MessageButtons, MessageBoxIcon MessageIcon)
        {
            MessageBoxForm frmMessageBox = new MessageBoxForm(MessageText, MessageTitle, MessageButtons, MessageIcon);
            using (frmMessageBox)
            return frmMessageBox.ShowDialog();
        }
        /// <summary>
        /// MessageDefault is passed through as given; this file does not check it against the
        /// number of buttons that MessageButtons yields.
        /// </summary>
        public static DialogResult Show(string MessageText, string MessageTitle, MessageBoxButtons MessageButtons, MessageBoxIcon MessageIcon, MessageBoxDefaultButton MessageDefault)
        {
            MessageBoxForm frmMessageBox = new MessageBoxForm(MessageText, MessageTitle, MessageButtons, MessageIcon, MessageDefault);
            using (frmMessageBox)
            return frmMessageBox.ShowDialog();
        }
        /// <summary>
        /// BackColor is the one setting the standard message box lacks; it is only handed on to the
        /// form.
        /// </summary>
        public static DialogResult Show(string MessageText, string MessageTitle, MessageBoxButtons MessageButtons, MessageBoxIcon MessageIcon, MessageBoxDefaultButton MessageDefault, Color BackColor)
        {
            MessageBoxForm frmMessageBox = new MessageBoxForm(MessageText, MessageTitle, MessageButtons, MessageIcon, MessageDefault, BackColor);
            using (frmMessageBox)
            return frmMessageBox.ShowDialog();
        }

        /// <summary>
        /// Only this overload takes options; every shorter one leaves it out of the constructor
        /// call.
        /// </summary>
        public static DialogResult Show(string MessageText, string MessageTitle, MessageBoxButtons MessageButtons, MessageBoxIcon MessageIcon, MessageBoxDefaultButton MessageDefault, Color BackColor, MessageBoxOptions options)
        {
            MessageBoxForm frmMessageBox = new MessageBoxForm(MessageText, MessageTitle, MessageButtons, MessageIcon, MessageDefault, BackColor, options);
            using (frmMessageBox)
            return frmMessageBox.ShowDialog();
        }
    }
}
