/*
 * Wraps the MessageBox.Show overloads behind one gate, so dialogs can be switched off in a single
 * place. Each Show passes its arguments unchanged to the matching MessageBox.Show, or returns
 * DialogResult.OK without showing anything when the gate is false. As written, the gate returns
 * true, so every call displays its dialog and returns the user's choice.
 */
using System.Windows.Forms;

namespace PellaNex.Classes
{
    public  class MessageBoxFilter
    {
        /// <summary>
        /// This is the single switch that every Show overload reads. Making it return false turns
        /// all dialogs off, and each caller then sees DialogResult.OK even for YesNo or OKCancel
        /// prompts. Callers that test for Yes, No or Cancel would then match none of those results.
        /// </summary>
        private static bool  IsShowMessage()
        {
                return true;
        }
        /// <summary>
        /// This private instance overload uses the same gate; outside code can reach only the
        /// static overloads.
        /// </summary>
        private DialogResult Show(string text)
        {
            if (IsShowMessage() == false) return DialogResult.OK;

            return MessageBox.Show(text);
        }
        /// <summary>
        /// The iwin overloads pass an owner window to MessageBox, while the matching overloads
        /// without iwin leave the choice of owner to MessageBox itself.
        /// </summary>
        public static DialogResult Show(IWin32Window iwin, string text)
        {
            if (IsShowMessage() == false) return DialogResult.OK;
            return MessageBox.Show(iwin, text);
        }
        public static DialogResult Show(string text, string cap)
        {
            if (IsShowMessage() == false) return DialogResult.OK;
            return MessageBox.Show(text, cap);
        }
        public static DialogResult Show(IWin32Window iwin, string text, string cap)
        {
            if (IsShowMessage() == false) return DialogResult.OK;
            return MessageBox.Show(iwin, text, cap);
        }
        public static DialogResult Show(string text, string cap, MessageBoxButtons but)
        {
            if (IsShowMessage() == false) return DialogResult.OK;
            return MessageBox.Show(text, cap, but);
        }
        public static DialogResult Show(IWin32Window iwin, string text, string cap, MessageBoxButtons but)
        {
            if (IsShowMessage() == false) return DialogResult.OK;
            return MessageBox.Show(iwin, text, cap, but);
        }
        public static DialogResult Show
            (string text, string cap, MessageBoxButtons but,
            MessageBoxIcon icon)
        {
            if (IsShowMessage() == false) return DialogResult.OK;
            return MessageBox.Show(text, cap, but, icon);
        }
        public static DialogResult Show
                            (IWin32Window iwin, string text, string cap, MessageBoxButtons but,
                            MessageBoxIcon icon)
        {
            if (IsShowMessage() == false) return DialogResult.OK;
            return MessageBox.Show(iwin, text, cap, but, icon);
        }
        public static DialogResult Show
                (string text, string cap, MessageBoxButtons but,
                MessageBoxIcon icon, MessageBoxDefaultButton def)
        {
            if (IsShowMessage() == false) return DialogResult.OK;
            return MessageBox.Show(text, cap, but, icon, def);
        }
        public static DialogResult Show
           (IWin32Window iwin, string text, string cap, MessageBoxButtons but,
           MessageBoxIcon icon, MessageBoxDefaultButton def)
        {
            if (IsShowMessage() == false) return DialogResult.OK;
            return MessageBox.Show(iwin, text, cap, but, icon, def);
        }
        /// <summary>
        /// MessageBoxOptions are passed through as given; the gate is checked before any argument
        /// is used, so a suppressed call ignores all of them.
        /// </summary>
        public static DialogResult Show
                (string text, string cap, MessageBoxButtons but,
                MessageBoxIcon icon, MessageBoxDefaultButton def,
                MessageBoxOptions opt)
        {
            if (IsShowMessage() == false) return DialogResult.OK;
            return MessageBox.Show(text, cap, but, icon, def, opt);
        }
        public static DialogResult Show
                (IWin32Window iwin, string text, string cap, MessageBoxButtons but,
                MessageBoxIcon icon, MessageBoxDefaultButton def,
                MessageBoxOptions opt)
        {
            if (IsShowMessage() == false) return DialogResult.OK;
            return MessageBox.Show(iwin, text, cap, but, icon, def, opt);
        }
    }
}
