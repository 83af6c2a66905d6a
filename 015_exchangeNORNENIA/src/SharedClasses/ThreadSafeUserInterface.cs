/*
 * Sets a TextBox's text from any thread. When needed, it marshals the call onto the control's UI
 * thread with a blocking Invoke.
 */
using System.Windows.Forms;

namespace SharedClasses
{
    public static class ThreadSafeUserInterface
    {
        public static void SetTextboxText(TextBox textBox, string text)
        {
            if (textBox.InvokeRequired) {
                textBox.Invoke(new System.Action(() => SetTextboxText(textBox, text)));
            } else {
                textBox.Text = text;
            }            
        }
    }
}
