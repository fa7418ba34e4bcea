/*
 * Runs a save dialog for an export, keeping the chosen path and format for the caller, and can
 * then offer to open the written file. ShowFileDialog must run before PromptOpenFile, which reads
 * the FileName it stored.
 */
using System;
using System.Windows.Forms;

namespace ExpenseTracker
{
    public class ExportFileDialog
    {
        public ExportFileFormat FileFormat
        {
            get;
            private set;
        }

        public string FileName
        {
            get;
            private set;
        }

        public DialogResult ShowFileDialog(string fileName)
        {
            using (SaveFileDialog saveDlg = new SaveFileDialog())
            {
                saveDlg.Filter = LocalizationManager.LoadString("ExportFilter");
                saveDlg.FileName = fileName;
                DialogResult result = saveDlg.ShowDialog();
                // Recorded even when the dialog is cancelled, so callers check the returned result
                // first.
                FileName = saveDlg.FileName;
                // FilterIndex counts filters from 1, so the second filter in the localized list
                // maps to format value 1.
                FileFormat = (ExportFileFormat)(saveDlg.FilterIndex - 1);
                return result;
            }
        }

        public void PromptOpenFile()
        {
            if (MessageDialog.ShowPrompt(LocalizationManager.LoadString("OpenFile")) == DialogResult.Yes)
            {
                try
                {
                    // Starting a file path opens it in the program associated with its extension;
                    // failures are shown instead of thrown.
                    System.Diagnostics.Process.Start(FileName);
                }
                catch (Exception ex)
                {
                    MessageDialog.ShowError(ex.Message);
                }
            }
        }
    }
}
