/*
 * Builds the main window around a CategoryView and a toolbar whose buttons call that view's
 * commands. The form stores itself in a static field so the static UpdateToolbar can reach its
 * buttons. Loading starts the update check and, when enabled, a rates download. Closing waits for
 * database contexts before an optional backup.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ExpenseTracker.Properties;
using Velnetor.Common;

namespace ExpenseTracker
{
    /// <summary>
    /// The main window: the active view with a toolbar whose commands act on it.
    /// </summary>
    [LicenseProvider(typeof(UserLicenseProvider))]
    public class MainForm : Form
    {
        static MainForm instance;

        readonly ToolStrip toolStrip = new ToolStrip();
        readonly ToolStripButton addButton, editButton, deleteButton, printButton, exportButton;

        public BaseView ActiveView { get; private set; }

        public UserLicense License { get; private set; }

        public MainForm()
        {
            // LicenseManager.Validate throws a LicenseException when the provider grants no
            // licence, so the form is not built without one.
            License = (UserLicense)LicenseManager.Validate(typeof(MainForm), this);
            instance = this;
            // The plain title is set first because the trial format wraps it: TrialTitle receives
            // it as argument 0 and License.DaysLeft as argument 1.
            Text = LocalizationManager.LoadString("Title");
            // A licence with no key is a trial.
            if (string.IsNullOrEmpty(License.LicenseKey))
                Text = string.Format(LocalizationManager.LoadString("TrialTitle"), Text, License.DaysLeft);
            Size = new Size(800, 600);

            addButton = AddButton("Add", Resources.Add, delegate { ActiveView.AddItem(); });
            editButton = AddButton("Edit", Resources.Edit, delegate { ActiveView.EditItem(); });
            deleteButton = AddButton("Delete", Resources.Delete, delegate { ActiveView.DeleteItem(); });
            printButton = AddButton("Print", null, delegate { ActiveView.PrintItems(); });
            exportButton = AddButton("Export", null, delegate { ActiveView.ExportItems(); });
            toolStrip.Items.Add(new ToolStripSeparator());
            // The Rates button is not kept in a field, so UpdateToolbar never disables it. The
            // form it opens is shown modally and disposed on return.
            AddButton("Rates", null, delegate
            {
                using (RateForm form = new RateForm())
                    form.ShowDialog(this);
            });

            ActiveView = new CategoryView { Dock = DockStyle.Fill };
            Controls.Add(ActiveView);
            // The toolstrip is added after the view, so it is docked first and takes the top edge,
            // and the filled view gets the rest.
            Controls.Add(toolStrip);
            ActiveControl = ActiveView;
            UpdateToolbar();

            Load += MainForm_Load;
            FormClosed += MainForm_FormClosed;
        }

        ToolStripButton AddButton(string name, Image image, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(LocalizationManager.LoadString(name), image, click);
            toolStrip.Items.Add(button);
            return button;
        }

        /// <summary>
        /// Enables each command by the active view's check.
        /// </summary>
        public static void UpdateToolbar()
        {
            // Returns quietly when instance is null, which is before construction and after the
            // form has closed.
            if (instance == null || instance.ActiveView == null)
                return;
            BaseView view = instance.ActiveView;
            instance.addButton.Enabled = view.CanAddItem();
            instance.editButton.Enabled = view.CanEditItem();
            instance.deleteButton.Enabled = view.CanDeleteItem();
            instance.printButton.Enabled = view.CanPrintItems();
            instance.exportButton.Enabled = view.CanExportItems();
        }

        void MainForm_Load(object sender, EventArgs e)
        {
            // BeginInvoke runs the prompt on the form's thread without blocking whatever raised
            // UpdateFound.
            UpdateChecker.Default.UpdateFound += delegate { BeginInvoke(new MethodInvoker(PromptDownload)); };
            UpdateChecker.Default.Check();

            if (Settings.Default.UpdateRates)
                RateManager.Default.Download();
        }

        void PromptDownload()
        {
            if (MessageDialog.ShowPrompt(LocalizationManager.LoadString("UpdateFound")) == DialogResult.Yes)
                Process.Start(ProductInfo.DownloadUrl);
        }

        void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Blocks until every DatabaseContext is disposed, so the backup starts only after no
            // session still holds the database.
            DatabaseContext.WaitClose();

            if (Settings.Default.BackupEnable)
            {
                BackupManager.BackupFile(DatabaseEngine.Default.DatabaseFile,
                    BackupManager.GenerateFileName(Settings.Default.BackupPath), Settings.Default.BackupLimit);
            }
            instance = null;
        }
    }
}
