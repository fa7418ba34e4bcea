using System;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using ExpenseTracker.Properties;
using Velnetor.Common;

namespace ExpenseTracker
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MainForm form = Start();
            if (form != null)
                Application.Run(form);
        }

        /// <summary>
        /// Sets the UI language, runs the trial and licence check and makes the main window, whose
        /// bounds are kept between runs. Null when the program must not run.
        /// </summary>
        public static MainForm Start()
        {
            // Mono saves a setting that was never assigned as blank text, which then reads back as a
            // value: assigning each setting its own value once makes Save write them all.
            foreach (SettingsProperty property in Settings.Default.Properties)
                Settings.Default[property.Name] = Settings.Default[property.Name];

            string language = Settings.Default.DisplayLanguage;
            LanguageManager.Default.SwitchUICulture(string.IsNullOrEmpty(language) ? LanguageManager.Default.DetectCulture() : language);

            try
            {
                try
                {
                    UserLicenseProvider.SetupLicense();
                }
                catch (PlatformNotSupportedException)
                {
                    // Mono has no file access rules; the trial store is written before they are set.
                }
                LicenseManager.Validate(typeof(MainForm));
            }
            catch (UserLicenseException ex)
            {
                MessageDialog.ShowError(string.Format(LocalizationManager.LoadString("LicenseError"), ex.Error));
                return null;
            }

            MainForm form = new MainForm();
            if (string.IsNullOrEmpty(form.License.LicenseKey) && GetTrialMode(form.License) == TrialMode.End)
            {
                form.Dispose();
                MessageDialog.ShowError(string.Format(LocalizationManager.LoadString("TrialEnded"), ProductInfo.OrderUrl));
                return null;
            }

            new LayoutSerializer().Advise(form);
            return form;
        }

        /// <summary>
        /// The stage of a trial licence: Start on its first day, Continue while days are left, then End.
        /// </summary>
        static TrialMode GetTrialMode(UserLicense license)
        {
            if (license.DaysUsed == 0)
                return TrialMode.Start;
            return license.DaysLeft > 0 ? TrialMode.Continue : TrialMode.End;
        }
    }
}
