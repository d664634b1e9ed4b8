// Stand-in for WPF's System.Windows.MessageBox, which Mono does not have.
// It shows the message with the Windows Forms MessageBox.
namespace System.Windows
{
    public static class MessageBox
    {
        public static System.Windows.Forms.DialogResult Show(string text)
        {
            return System.Windows.Forms.MessageBox.Show(text);
        }

        public static System.Windows.Forms.DialogResult Show(string text, string caption)
        {
            return System.Windows.Forms.MessageBox.Show(text, caption);
        }
    }
}
