// Stand-in for System.Windows.Forms, which .NET 10 does not have on Linux and no served package
// gives. It holds only the members the game calls: MessageBox.Show writes the caption and the text
// to standard error and, for a Yes/No box, reads the answer from standard input.
using System;

namespace System.Windows.Forms
{
    /// <summary>
    /// The buttons a message box offers.
    /// </summary>
    public enum MessageBoxButtons
    {
        OK,
        YesNo
    }

    /// <summary>
    /// The icon a message box shows; written as a word before the caption.
    /// </summary>
    public enum MessageBoxIcon
    {
        None,
        Error
    }

    /// <summary>
    /// The answer given to a message box.
    /// </summary>
    public enum DialogResult
    {
        None,
        OK,
        Yes,
        No
    }

    /// <summary>
    /// A message box on the console.
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// Writes the box to standard error. A Yes/No box answers Yes only for "y" or "yes" read
        /// from standard input; any other line, or closed input, answers No.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Console.Error.WriteLine("[{0}] {1}", icon, caption);
            Console.Error.WriteLine(text);

            if (buttons != MessageBoxButtons.YesNo)
            {
                return DialogResult.OK;
            }

            Console.Error.Write("(yes/no) ");
            string answer = Console.In.ReadLine();
            if (answer != null)
            {
                answer = answer.Trim();
                if (answer.Equals("y", StringComparison.OrdinalIgnoreCase) || answer.Equals("yes", StringComparison.OrdinalIgnoreCase))
                {
                    return DialogResult.Yes;
                }
            }
            return DialogResult.No;
        }
    }
}
