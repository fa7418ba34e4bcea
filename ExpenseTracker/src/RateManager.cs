using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ExpenseTracker.Properties;

namespace ExpenseTracker
{
    public class RateManager
    {
        public delegate void DownloadCompleteEvent(object sender, string[] result);

        static RateManager instance;

        public static RateManager Default
        {
            get { return instance ?? (instance = new RateManager()); }
        }

        /// <summary>
        /// Raised off the UI thread with the codes whose rates could not be downloaded.
        /// </summary>
        public event DownloadCompleteEvent DownloadComplete;

        /// <summary>
        /// Downloads the rates of the codes in the Rates table against the base currency on a pool
        /// thread, and saves the rates it got.
        /// </summary>
        public void Download()
        {
            ThreadPool.QueueUserWorkItem(delegate { DownloadRates(); });
        }

        void DownloadRates()
        {
            string[] codes = RateAdapter.Query().Select(r => r.Code).ToArray();
            Dictionary<string, decimal> rates = RateUpdater.DownloadRates(Settings.Default.BaseCurrency, codes);

            RateAdapter.Update(codes.Where(rates.ContainsKey).ToDictionary(c => c, c => rates[c]));

            if (DownloadComplete != null)
                DownloadComplete(this, codes.Where(c => !rates.ContainsKey(c)).ToArray());
        }
    }
}
