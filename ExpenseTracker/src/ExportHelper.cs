/*
 * Exports a DevExpress tree list to a file. ExportToFile gets a path and format from
 * ExportFileDialog and passes them to Export, which calls the tree list's matching export method.
 * Only then does it offer to open the written file, and a cancelled dialog writes nothing.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace ExpenseTracker
{
    public class ExportHelper
    {
        /// <summary>
        /// Asks for a file and format, exports the tree list's rows to it and offers to open it.
        /// </summary>
        public static void ExportToFile(TreeList treeList, string caption)
        {
            ExportFileDialog dialog = new ExportFileDialog();
            if (dialog.ShowFileDialog(caption) == DialogResult.OK)
            {
                Export(treeList, dialog.FileName, dialog.FileFormat);
                dialog.PromptOpenFile();
            }
        }

        public static void Export(TreeList treeList, string fileName, ExportFileFormat format)
        {
            // A format value with no case here writes no file and raises no error.
            switch (format)
            {
                case ExportFileFormat.Pdf:
                    treeList.ExportToPdf(fileName);
                    break;
                case ExportFileFormat.Html:
                    treeList.ExportToHtml(fileName);
                    break;
                case ExportFileFormat.Excel:
                    treeList.ExportToXls(fileName);
                    break;
                case ExportFileFormat.Rtf:
                    treeList.ExportToRtf(fileName);
                    break;
            }
        }
    }
}
