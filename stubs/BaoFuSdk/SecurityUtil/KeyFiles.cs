// Stand-in for BaoFu's SDK: reads the keys of a .pfx and a .cer for RSAUtil and SignatureUtils.
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;

namespace SecurityUtil
{
    internal static class KeyFiles
    {
        public static AsymmetricKeyParameter PrivateKey(string pfxPath, string password)
        {
            using var stream = File.OpenRead(pfxPath);
            var store = new Pkcs12StoreBuilder().Build();
            store.Load(stream, password.ToCharArray());
            return store.GetKey(store.Aliases.First(store.IsKeyEntry)).Key;
        }

        public static AsymmetricKeyParameter PublicKey(string cerPath)
        {
            return new X509CertificateParser().ReadCertificate(File.ReadAllBytes(cerPath)).GetPublicKey();
        }
    }
}
