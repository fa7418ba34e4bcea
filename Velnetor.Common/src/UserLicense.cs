/*
 * Issues and checks license keys that are ECDSA signatures on the secp112r1 curve. The signing
 * side builds an instance with no arguments or from a hex private key, calls GenerateKeys if it
 * needs a key pair, sets ProductName and CustomerName, then calls SignData to fill LicenseKey. The
 * checking side builds an instance from a public key and a key string, sets the same two names and
 * calls VerifyData. Keys and signatures are passed around as uppercase hex numbers joined by 'Z'.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Math.EC;
using Org.BouncyCastle.Security;
using MD5 = System.Security.Cryptography.MD5;

namespace Velnetor.Common
{
    public class UserLicense : License
    {
        private ECDomainParameters domainParams;
        private ECCurve ellipticCurve;
        private ECPrivateKeyParameters privateKey;
        private ECPublicKeyParameters publicKey;
        private string licenseKey;

        public string ProductName { get; set; }
        public string CustomerName { get; set; }
        public DateTime InstallationDate { get; set; }

        /// <summary>
        /// Hex of the private scalar; it needs the private-key constructor or GenerateKeys first,
        /// otherwise privateKey is null.
        /// </summary>
        public string PrivateKey
        {
            get { return privateKey.D.ToString(16).ToUpper(); }
        }

        /// <summary>
        /// Returns the format read back by the (publicKey, licenseKey) constructor: affine X and Y
        /// in uppercase hex joined by 'Z', so X=1F and Y=A0 give "1FZA0".
        /// </summary>
        public string PublicKey
        {
            get
            {
                return
                    publicKey.Q.X.ToBigInteger().ToString(16).ToUpper() + "Z" +
                    publicKey.Q.Y.ToBigInteger().ToString(16).ToUpper();
            }
        }

        public override string LicenseKey
        {
            get { return licenseKey; }
        }

        public int DaysUsed
        {
            get { return (DateTime.Today - InstallationDate).Days; }
        }

        /// <summary>
        /// Counts down from 30 days after InstallationDate and stops at 0: installed 12 days ago
        /// gives 18, and 45 days ago gives 0. A future InstallationDate makes DaysUsed negative and
        /// this value larger than 30.
        /// </summary>
        public int DaysLeft
        {
            get { return Math.Max(0, 30 - DaysUsed); }
        }

        public UserLicense()
        {
            // Every other constructor chains here, so domainParams and ellipticCurve exist before
            // any key is parsed or generated.
            X9ECParameters ecParams = SecNamedCurves.GetByName("secp112r1");
            this.ellipticCurve = ecParams.Curve;
            this.domainParams = new ECDomainParameters(ellipticCurve, ecParams.G, ecParams.N, ecParams.H);
        }

        public UserLicense(string privateKey)
            : this()
        {
            this.privateKey = new ECPrivateKeyParameters(new BigInteger(privateKey, 16), domainParams);
        }

        public UserLicense(string publicKey, string licenseKey)
            : this()
        {
            // Splits "XZY" back into its coordinates; input without a 'Z' throws when
            // parameters[1] is read.
            string[] parameters = publicKey.Split('Z');
            ECFieldElement x = ellipticCurve.FromBigInteger(new BigInteger(parameters[0], 16));
            ECFieldElement y = ellipticCurve.FromBigInteger(new BigInteger(parameters[1], 16));
            FpPoint q = new FpPoint(ellipticCurve, x, y);

            this.publicKey = new ECPublicKeyParameters(q, domainParams);
            this.licenseKey = licenseKey;
        }

        public void GenerateKeys()
        {
            ECKeyGenerationParameters parameters = new ECKeyGenerationParameters(domainParams, new SecureRandom());
            ECKeyPairGenerator generator = new ECKeyPairGenerator();
            generator.Init(parameters);

            AsymmetricCipherKeyPair key = generator.GenerateKeyPair();
            privateKey = (ECPrivateKeyParameters)key.Private;
            publicKey = (ECPublicKeyParameters)key.Public;
        }

        public void SignData()
        {
            ECDsaSigner signer = new ECDsaSigner();
            signer.Init(true, privateKey);
            // The signed message is ProductName followed directly by CustomerName, ASCII-encoded
            // and then hashed. VerifyData rebuilds the same string, so both names must match
            // exactly on both sides.
            byte[] hash = ComputeHash(ProductName + CustomerName);
            // GenerateSignature returns r and s, which are stored as "RZS" in uppercase hex.
            licenseKey = EncodeSignature(signer.GenerateSignature(hash));
        }

        public bool VerifyData()
        {
            ECDsaSigner signer = new ECDsaSigner();
            signer.Init(false, publicKey);
            byte[] hash = ComputeHash(ProductName + CustomerName);
            // A null or malformed key decodes to fewer than two numbers, and any count other than
            // two is rejected before verification.
            BigInteger[] signature = DecodeSignature(licenseKey);

            if (signature.Length != 2)
                return false;
            return signer.VerifySignature(hash, signature[0], signature[1]);
        }

        public override void Dispose()
        {
        }

        private byte[] ComputeHash(string value)
        {
            MD5 md5 = MD5.Create();
            return md5.ComputeHash(Encoding.ASCII.GetBytes(value));
        }

        private string EncodeSignature(BigInteger[] signature)
        {
            if (signature == null)
                return string.Empty;

            StringBuilder sb = new StringBuilder();
            foreach (BigInteger i in signature)
            {
                // A separator goes only between numbers, so two values give exactly one 'Z'.
                if (sb.Length > 0)
                    sb.Append('Z');
                sb.Append(i.ToString(16).ToUpper());
            }
            return sb.ToString();
        }

        private BigInteger[] DecodeSignature(string text)
        {
            List<BigInteger> result = new List<BigInteger>();
            // Parsing stops at the first part that is not hex, or at once on null text. Only the
            // numbers parsed so far are returned, and VerifyData then rejects them by count.
            try
            {
                foreach (string i in text.Split('Z'))
                    result.Add(new BigInteger(i, 16));
            }
            catch (Exception) { }
            return result.ToArray();
        }
    }

}
