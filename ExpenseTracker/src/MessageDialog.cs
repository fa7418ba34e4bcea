/*
 * Shows modal message boxes captioned with the application's product name. Errors and warnings
 * have only an OK button, while yes/no questions return the user's answer to the caller.
 */
using System;
using System.Windows.Forms;

namespace ExpenseTracker
{
    public class MessageDialog
    {
        public static void ShowError(string message)
        {
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The details, such as an exception's message, follow the text after a blank line.
        /// </summary>
        public static void ShowError(string text, string details)
        {
            ShowError(text + Environment.NewLine + Environment.NewLine + details);
        }

        public static void ShowWarning(string message)
        {
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowPrompt(string question)
        {
            // With only Yes and No buttons, the result is one of those two values, and the caller
            // acts on it.
            return MessageBox.Show(question, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
