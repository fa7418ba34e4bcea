/*
 * Tests the license provider through LicenseManager, using reflection to reach the provider's
 * non-public LicenseStore path and WriteInfo method so that a test can write a stored license line
 * by line. Test parallelization is turned off for the whole assembly, because tests in every class
 * share the store file, settings and the database. The constructor and Dispose each delete the
 * store, which xUnit runs around every test, so each test starts with no license.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Velnetor.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExpenseTracker.Tests
{
    /// <summary>
    /// This empty class only carries the attribute, so that validating it goes through
    /// UserLicenseProvider.
    /// </summary>
    [LicenseProvider(typeof(UserLicenseProvider))]
    public class Licensed { }

    public class LicenseTests : IDisposable
    {
        static readonly Type provider = typeof(UserLicenseProvider);

        internal static string Store
        {
            get { return (string)provider.GetProperty("LicenseStore", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        // Writes the store as the provider does, for states that StoreLicense refuses to write.
        internal static void WriteStore(params string[] lines)
        {
            provider.GetMethod("WriteInfo", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { lines });
        }

        public LicenseTests() { File.Delete(Store); }

        public void Dispose() { File.Delete(Store); }

        static LicenseError Error(Type type)
        {
            // Returns the LicenseError from the UserLicenseException that validation has to throw.
            return Assert.Throws<UserLicenseException>(() => LicenseManager.Validate(type)).Error;
        }

        [Fact]
        public void SignedKeyVerifiesOnlyForItsCustomer()
        {
            UserLicense maker = new UserLicense();
            maker.GenerateKeys();
            maker.ProductName = "Product";
            maker.CustomerName = "Customer";
            // Signing needs the generated keys and both names; a checker built from the public key
            // and license key verifies only the same names.
            maker.SignData();

            UserLicense check = new UserLicense(maker.PublicKey, maker.LicenseKey) { ProductName = "Product", CustomerName = "Customer" };
            Assert.True(check.VerifyData());
            check.CustomerName = "Other";
            Assert.False(check.VerifyData());
        }

        [Fact]
        public void TrialAfterSetupAndMissingBefore()
        {
            Assert.Equal(LicenseError.Missing, Error(typeof(Licensed)));
            // If SetupLicense throws PlatformNotSupportedException the test carries on, and the
            // assertions below still expect a trial.
            try { UserLicenseProvider.SetupLicense(); }
            catch (PlatformNotSupportedException) { }

            UserLicense license = (UserLicense)LicenseManager.Validate(typeof(Licensed), null);
            Assert.Equal(DateTime.Today, license.InstallationDate);
            Assert.Equal(string.Empty, license.LicenseKey);
            // A trial starts today with an empty key and 30 days left.
            Assert.Equal(30, license.DaysLeft);
        }

        [Fact]
        public void BadKeyIsInvalidAndRemoved()
        {
            // The store holds the installation date in the invariant short date format, then the
            // customer name, then the key.
            WriteStore(DateTime.Today.ToString("d", System.Globalization.CultureInfo.InvariantCulture), "Customer", "12AZ34B");
            Assert.Equal(LicenseError.Invalid, Error(typeof(Licensed)));
            // A key that fails validation gets the store file deleted as well.
            Assert.False(File.Exists(Store));
        }

        [Fact]
        public void BlacklistedCustomerIsExpired()
        {
            WriteStore(DateTime.Today.ToString("d", System.Globalization.CultureInfo.InvariantCulture), "SampleCustomerOne", "12AZ34B");
            // The same bad key under the name SampleCustomerOne gives Expired instead of Invalid.
            Assert.Equal(LicenseError.Expired, Error(typeof(Licensed)));
        }

        [Fact]
        public void StoreLicenseRefusesBadKeyAndBlacklistedName()
        {
            // StoreLicense returns false for either case and writes no store.
            Assert.False(UserLicenseProvider.StoreLicense("Customer", "12AZ34B"));
            Assert.False(UserLicenseProvider.StoreLicense("SampleCustomerOne", "12AZ34B"));
            Assert.False(File.Exists(Store));
        }
    }
}
