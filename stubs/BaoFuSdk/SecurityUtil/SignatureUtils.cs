// Stand-in for BaoFu's SDK: RSA signatures (SHA1withRSA, SHA256withRSA) as base64 text.
using System.Text;
using Org.BouncyCastle.Security;

namespace SecurityUtil
{
    public static class SignatureUtils
    {
        public static string encryptByRSA(string data, string pfxPath, string password)
        {
            return Sign("SHA1withRSA", data, pfxPath, password);
        }

        public static string encryptBy256RSA(string data, string pfxPath, string password)
        {
            return Sign("SHA256withRSA", data, pfxPath, password);
        }

        public static bool verifySignature(string cerPath, string data, string signature)
        {
            return Verify("SHA1withRSA", cerPath, data, signature);
        }

        public static bool verifySignature256(string cerPath, string data, string signature)
        {
            return Verify("SHA256withRSA", cerPath, data, signature);
        }

        private static string Sign(string algorithm, string data, string pfxPath, string password)
        {
            var signer = SignerUtilities.GetSigner(algorithm);
            signer.Init(true, KeyFiles.PrivateKey(pfxPath, password));
            var bytes = Encoding.UTF8.GetBytes(data);
            signer.BlockUpdate(bytes, 0, bytes.Length);
            return Convert.ToBase64String(signer.GenerateSignature());
        }

        private static bool Verify(string algorithm, string cerPath, string data, string signature)
        {
            var signer = SignerUtilities.GetSigner(algorithm);
            signer.Init(false, KeyFiles.PublicKey(cerPath));
            var bytes = Encoding.UTF8.GetBytes(data);
            signer.BlockUpdate(bytes, 0, bytes.Length);
            try
            {
                return signer.VerifySignature(Convert.FromBase64String(signature));
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
