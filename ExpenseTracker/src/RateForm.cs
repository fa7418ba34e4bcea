/*
 * Shows stored exchange rates in a grid and lets the user edit the focused rate or download new
 * ones. Focusing a row fills the ratio combo and rate editor, and Update writes the editor value
 * back through RateAdapter. The form subscribes to RateManager.Default.DownloadComplete on load
 * and unsubscribes on close. The completion handler queues FinishDownload onto the form's thread,
 * which reloads the grid and warns about failed codes.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace ExpenseTracker
{
	public partial class RateForm : LocalizableForm
	{
		public RateForm()
		{
			InitializeComponent();
			this.gridColumnCurrency.DisplayFormat.Format = CurrencyFormatter.Default;
			this.gridView.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(DrawHelper.GridViewDraw);
		}

		private void UpdateControls(RateEntry entry)
		{
			string ratioItemFormat = LocalizationManager.LoadString("RatioItem");
			string baseCurrency = Properties.Settings.Default.BaseCurrency;
			this.comboBoxEditRatio.Properties.Items.Clear();
			this.comboBoxEditRatio.Properties.Items.Add(string.Format(ratioItemFormat, entry.Code, baseCurrency));
			this.comboBoxEditRatio.Properties.Items.Add(string.Format(ratioItemFormat, baseCurrency, entry.Code));
			// Selecting index 0 can raise SelectedIndexChanged, which inverts the old editor
			// value, so the entry's value is assigned afterwards to overwrite that.
			this.comboBoxEditRatio.SelectedIndex = 0;
			this.calcEditRate.Value = entry.Value;
		}

		private void UpdateRow(RateEntry entry)
		{
			decimal value = this.calcEditRate.Value;
			// Index 1 means the editor holds the inverse direction, so 1.25 is stored as 0.8; zero
			// is stored unchanged because decimal division by zero throws.
			if (this.comboBoxEditRatio.SelectedIndex > 0 && value > 0)
				value = 1 / value;
			RateAdapter.Update(entry.Code, value);
			entry.Value = value;
		}

		private void UpdateGridView()
		{
			this.gridControl.DataSource = RateAdapter.Query();
		}

		#region RateManager Events
		private void FinishDownload(object sender, string[] result)
		{
			this.UpdateGridView();
			this.Cursor = Cursors.Default;
			if (result.Length > 0)
				MessageDialog.ShowWarning(this.FormatFailedMessage(result));
		}

		private string FormatFailedMessage(string[] codes)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(LocalizationManager.LoadString("DownloadFailed"));
			// Joins the codes with ", " after the localized prefix; an empty array yields only the
			// prefix.
			for (int i = 0; i < codes.Length; ++i)
			{
				sb.Append(i > 0 ? ", " : "");
				sb.Append(codes[i]);
			}
			return sb.ToString();
		}
		#endregion
		#region Form Events
		private void RateForm_Load(object sender, EventArgs e)
		{
			this.UpdateGridView();

			RateManager.Default.DownloadComplete += new RateManager.DownloadCompleteEvent(this.rateManager_DownloadComplete);
		}

		private void RateForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			RateManager.Default.DownloadComplete -= this.rateManager_DownloadComplete;
		}
		#endregion
		#region Control Events
		private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			if (e.FocusedRowHandle >= 0)
				this.UpdateControls(this.gridView.GetFocusedRow() as RateEntry);
		}

		private void comboBoxEditRatio_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Flipping the ratio direction shows the reciprocal, so 4 becomes 0.25; zero is left
			// unchanged to avoid a division by zero.
			if (this.calcEditRate.Value != 0)
				this.calcEditRate.Value = 1 / this.calcEditRate.Value;
		}

		private void simpleButtonUpdate_Click(object sender, EventArgs e)
		{
			this.UpdateRow(this.gridView.GetFocusedRow() as RateEntry);
		}

		private void simpleButtonDownload_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			RateManager.Default.Download();
		}

		private void rateManager_DownloadComplete(object sender, string[] result)
		{
			// BeginInvoke returns at once and runs FinishDownload later on the thread that owns
			// the form's handle.
			this.BeginInvoke(new RateManager.DownloadCompleteEvent(this.FinishDownload), new object[] { sender, result });
		}
		#endregion
	}
}
