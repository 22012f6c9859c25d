// Stand-in for BaoFu's SDK: RSA with PKCS#1 v1.5 padding, block by block, as hex text.
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Utilities.Encoders;

namespace SecurityUtil
{
    public static class RSAUtil
    {
        /// <summary>
        /// Encrypts the UTF-8 data with the private key of the .pfx.
        /// </summary>
        public static string EncryptRSAByPfx(string data, string pfxPath, string password)
        {
            return Hex.ToHexString(Process(true, KeyFiles.PrivateKey(pfxPath, password), Encoding.UTF8.GetBytes(data)));
        }

        /// <summary>
        /// Decrypts what EncryptRSAByPfx made, with the public key of the .cer.
        /// </summary>
        public static string DecryptRSAByCer(string data, string cerPath)
        {
            return Encoding.UTF8.GetString(Process(false, KeyFiles.PublicKey(cerPath), Hex.Decode(data)));
        }

        private static byte[] Process(bool forEncryption, AsymmetricKeyParameter key, byte[] input)
        {
            var cipher = new Pkcs1Encoding(new RsaEngine());
            cipher.Init(forEncryption, key);
            var blockSize = cipher.GetInputBlockSize();
            using var output = new MemoryStream();
            for (var offset = 0; offset < input.Length; offset += blockSize)
            {
                output.Write(cipher.ProcessBlock(input, offset, Math.Min(blockSize, input.Length - offset)));
            }
            return output.ToArray();
        }
    }
}
