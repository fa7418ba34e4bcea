/*
 * Supplies UserLicense instances to the component licensing framework from a file under the common
 * application data folder. The file holds three lines: installation date, customer name and
 * license key, each encrypted on its own with a key derived from the product name. SetupLicense
 * creates the file with an empty name and key, StoreLicense rewrites it once a key verifies, and
 * GetLicense reads it back and checks any non-empty key against the embedded public key. Each
 * refusal in GetLicense deletes the file before a UserLicenseException is thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace Velnetor.Common
{
    public class UserLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Dates are written and parsed with the invariant culture, so a stored date reads back the
        /// same under any user locale.
        /// </summary>
        private static DateTimeFormatInfo dateFormat = CultureInfo.InvariantCulture.DateTimeFormat;

        private static readonly string licensePath = "\\Velnetor\\{0}\\";
        private static readonly string licenseFile = "License.dat";

        /// <summary>
        /// Array.IndexOf matches these names exactly and case-sensitively. A matching name is
        /// refused in both GetLicense and StoreLicense even when its signature verifies.
        /// </summary>
        private static readonly string[] blackList = new[] 
        { 
            // Customer names that have received an expired license
            "SampleCustomerOne", "SampleCustomerTwo", "SampleCustomerThree", "samplecustomerone2", "SampleCustomerTwo2" 
        };

        private static readonly byte[] encryptSalt = Encoding.ASCII.GetBytes("ENCRYPT_SALT_PLACEHOLDER");

        /// <summary>
        /// Builds CommonApplicationData\Velnetor\&lt;product&gt;\License.dat and creates the folder
        /// on every access, so later file calls do not fail for a missing directory.
        /// </summary>
        private static string LicenseStore
        {
            get
            {
                string result = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                result += String.Format(licensePath, Application.ProductName);
                Directory.CreateDirectory(result);
                return result + licenseFile;
            }
        }

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            UserLicense currentLicense = null;
            try
            {
                // Expects at least three decrypted lines. Fewer lines, bad Base64, a failed
                // decryption, a bad public key or an unparsable date all reach the generic catch
                // and end as Invalid.
                string[] info = ReadInfo();
                currentLicense = new UserLicense(Properties.Resources.PublicKey, info[2]);
                currentLicense.ProductName = Application.ProductName;
                currentLicense.CustomerName = info[1];
                currentLicense.InstallationDate = DateTime.Parse(info[0], dateFormat);
            }
            catch (FileNotFoundException)
            {
                // If the file cannot be deleted, RemoveLicense throws NoAccess, which replaces the
                // Missing or Invalid error here.
                RemoveLicense(type);
                throw new UserLicenseException(type, LicenseError.Missing);
            }
            catch (Exception)
            {
                RemoveLicense(type);
                throw new UserLicenseException(type, LicenseError.Invalid);
            }

            if (Array.IndexOf(blackList, currentLicense.CustomerName) >= 0)
            {
                RemoveLicense(type);
                throw new UserLicenseException(type, LicenseError.Expired);
            }

            // An empty key, as written by SetupLicense, skips the signature check and the license
            // is returned as it is; only a non-empty key must verify.
            if (!String.IsNullOrEmpty(currentLicense.LicenseKey) && !currentLicense.VerifyData())
            {
                RemoveLicense(type);
                throw new UserLicenseException(type, LicenseError.Invalid);
            }

            return currentLicense;
        }

        public static void SetupLicense()
        {
            if (!File.Exists(LicenseStore))
            {
                // The file is written only when it is missing, so a repeated call keeps the
                // existing installation date, and access rights are set only at creation.
                WriteInfo(DateTime.Today.ToString(dateFormat), string.Empty, string.Empty);
                // Gives the built-in Users group full control, so later StoreLicense writes and
                // RemoveLicense deletes are not limited to the account that created the file.
                SetAccessRights(LicenseStore);
            }
        }

        public static bool StoreLicense(string customerName, string licenseKey)
        {
            // Unlike GetLicense, this method does not catch parse errors from a malformed key or
            // public key, so they reach the caller.
            UserLicense newLicense = new UserLicense(Properties.Resources.PublicKey, licenseKey);
            newLicense.ProductName = Application.ProductName;
            newLicense.CustomerName = customerName;

            if ((Array.IndexOf(blackList, newLicense.CustomerName) < 0) && newLicense.VerifyData())
            {
                // Writing today's date also restarts the installation date for the stored license.
                WriteInfo(DateTime.Today.ToString(dateFormat), customerName, licenseKey);
                return true;
            }

            return false;
        }

        private static void SetAccessRights(string file)
        {
            FileInfo fInfo = new FileInfo(file);
            FileSecurity fSecurity = fInfo.GetAccessControl();
            SecurityIdentifier usersIdentity = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
            IdentityReference usersAccountName = usersIdentity.Translate(typeof(NTAccount));
            FileSystemAccessRule usersAccess = new FileSystemAccessRule(usersAccountName, FileSystemRights.FullControl, AccessControlType.Allow);
            fSecurity.AddAccessRule(usersAccess);
            fInfo.SetAccessControl(fSecurity);
        }

        private static void RemoveLicense(Type type)
        {
            try
            {
                File.Delete(LicenseStore);
            }
            catch (Exception)
            {
                throw new UserLicenseException(type, LicenseError.NoAccess);
            }
        }

        private static void WriteInfo(params string[] lines)
        {
            List<string> encoded = new List<string>();
            // Each line is encrypted and Base64-encoded on its own, so line breaks in the file
            // separate the records and ReadInfo can decode them one by one.
            foreach (string line in lines)
                encoded.Add(EncryptString(line, Application.ProductName));
            File.WriteAllLines(LicenseStore, encoded.ToArray());
        }

        private static string[] ReadInfo()
        {
            string[] encoded = File.ReadAllLines(LicenseStore);
            for (int i = 0; i < encoded.Length; i++)
                encoded[i] = DecryptString(encoded[i], Application.ProductName);
            return encoded;
        }

        private static string EncryptString(string clearText, string password)
        {
            byte[] clearDataDes = Encoding.Unicode.GetBytes(clearText);
            // The key and IV come from one PasswordDeriveBytes stream: the first 32 bytes become
            // the key and the next 16 the IV. DecryptString must request them in the same order
            // from a new instance to get the same pair.
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(password, encryptSalt);
            byte[] encryptedData = EncryptData(clearDataDes, secretKey.GetBytes(32), secretKey.GetBytes(16));
            return Convert.ToBase64String(encryptedData);
        }

        private static string DecryptString(string cipherText, string password)
        {
            byte[] cipherDataDes = Convert.FromBase64String(cipherText);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, encryptSalt);
            byte[] decryptedData = DecryptData(cipherDataDes, pdb.GetBytes(32), pdb.GetBytes(16));
            return Encoding.Unicode.GetString(decryptedData);
        }

        private static byte[] EncryptData(byte[] clearData, byte[] key, byte[] IV)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (Rijndael alg = Rijndael.Create())
                {
                    alg.Key = key;
                    alg.IV = IV;
                    using (CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(clearData, 0, clearData.Length);
                        // Closing the CryptoStream writes the final padded block into ms, and
                        // reading ms before this would lose that block. ToArray still works after
                        // the MemoryStream is closed.
                        cs.Close();
                        byte[] encryptedData = ms.ToArray();
                        return encryptedData;
                    }
                }
            }
        }

        public static byte[] DecryptData(byte[] cipherData, byte[] key, byte[] IV)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (Rijndael alg = Rijndael.Create())
                {
                    alg.Key = key;
                    alg.IV = IV;
                    // Decryption also runs in write mode: ciphertext is pushed in and plaintext
                    // collects in ms. A wrong key or damaged data throws when the stream is closed
                    // and the padding is checked.
                    using (CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(cipherData, 0, cipherData.Length);
                        cs.Close();
                        byte[] decryptedData = ms.ToArray();
                        return decryptedData;
                    }
                }
            }
        }
    }
}
