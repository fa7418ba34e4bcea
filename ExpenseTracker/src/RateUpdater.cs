/*
 * Downloads exchange rates from a base currency to each listed code in one HTTP request and
 * returns them keyed by code, with the base currency mapped to 1 once the response is fully read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Globalization;

namespace ExpenseTracker
{
    class RateUpdater
    {
        const string updateUrl = "http://finance.yahoo.com/d/quotes.csv?{0}f=sl1&e=.csv";
        const string updateParam = "s={0}{1}=X";

        public static Dictionary<string, decimal> DownloadRates(string currency, string[] codes)
        {
            Dictionary<string, decimal> rates = new Dictionary<string,decimal>();
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (string code in codes)
                {
                    // For base USD and codes EUR and GBP this builds s=USDEUR=X&s=USDGBP=X&, so a
                    // trailing ampersand comes before the fixed suffix of the address.
                    sb.AppendFormat(updateParam, currency, code);
                    sb.Append("&");
                }
                string url = string.Format(updateUrl, sb.ToString());

                WebRequest wr = WebRequest.Create(url);
                using (WebResponse resp = wr.GetResponse())
                using (Stream s = resp.GetResponseStream())
                using (StreamReader sr = new StreamReader(s))
                {
                    while (sr.Peek() > 0)
                    {
                        string line = sr.ReadLine();
                        // The key is the three characters at offset 4 of each line; a line shorter
                        // than seven characters throws here and ends the read.
                        string code = line.Substring(4, 3);
                        int ix = line.IndexOf(',') + 1;
                        if (ix > 0)
                        {
                            rates[code] = decimal.Parse(line.Substring(ix), CultureInfo.InvariantCulture);
                        }
                    }
                }
                // This runs only when the whole response was read; any exception skips it, and the
                // method returns whatever rates were parsed so far, possibly none.
                rates[currency] = 1;
            }
            catch (Exception)
            {
            }
            return rates;
        }
    }
}
