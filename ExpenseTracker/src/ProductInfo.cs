/*
 * Fixed download, ordering, version-check, support-mail and help-file addresses. VersionUrl,
 * SupportEmail and HelpFile hold a {0} placeholder that callers fill through string.Format, as
 * UpdateChecker does with the product name for VersionUrl.
 */
namespace ExpenseTracker
{
    class ProductInfo
    {
        public static string DownloadUrl
        {
            get { return "http://www.product-vendor.example/Download.aspx"; }
        }

        public static string OrderUrl
        {
            get { return "https://www.plimus.com/jsp/buynow.jsp?contractId=YOUR_CONTRACT_ID"; }
        }

        public static string VersionUrl
        {
            get { return "http://www.product-vendor.example/ProductVersion.ashx?ProductName={0}"; }
        }

        public static string SupportEmail
        {
            get { return "mailto:support@product-vendor.example?subject=Support Request - Expense Tracker {0}"; }
        }

        public static string HelpFile
        {
            get { return @"{0}\ExpenseTracker.chm"; }
        }
    }
}
