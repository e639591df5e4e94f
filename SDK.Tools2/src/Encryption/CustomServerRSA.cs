/*
 * Holds an RSA key pair as XML strings, either passed in by the caller or exported from a newly
 * created RSACryptoServiceProvider. It converts messages between UTF-8 text and Base64 using the
 * private key through an RSAEncryption helper. Both message methods reload the private key into
 * the helper on every call, so the stored string drives each operation. authorizedKey checks a
 * string against the stored public key by exact text equality.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace SDK.Tools2.Encryption {
    public class CustomServerRSA :IDisposable{
        string m_PrivateKey = string.Empty;
        string m_PublicKey = string.Empty;
        RSAEncryption m_RSAEncryption = new RSAEncryption();
        RSACryptoServiceProvider m_RSAProvider = new RSACryptoServiceProvider();

        public string PublicKey {
            get {
                return m_PublicKey;
            }
        }
        public string PrivateKey {
            get {
                return m_PrivateKey;
            }
        }
        public CustomServerRSA(string pbKey, string prKey){
            m_PrivateKey = prKey;
            m_PublicKey = pbKey;
        }
        /// <summary>
        /// Keys come from the provider's own generated pair; the private XML also carries the
        /// public parameters.
        /// </summary>
        public CustomServerRSA() {
            ReadPrivateKey();
            ReadPublicKey();
        }
        void ReadPublicKey() {
            m_PublicKey = GeneratePublicKey();
        }
        void ReadPrivateKey() {
            m_PrivateKey = GeneratePrivateKey();
        }
        public bool authorizedKey(string keyData) {
            return PublicKey.Equals(keyData);
        }
        string GeneratePublicKey() {
           return m_RSAProvider.ToXmlString(false);
        }
        string GeneratePrivateKey() {
            return m_RSAProvider.ToXmlString(true);
        }
        /// <summary>
        /// Failures inside the try give an empty string, but loading the key sits outside it, so a
        /// bad key string throws to the caller.
        /// </summary>
        public string DecryptionMessage(string base64message) {
            m_RSAEncryption.LoadPrivateFromXmlString(m_PrivateKey);
            try {
                byte[] inputBuffer = System.Convert.FromBase64String(base64message);
                byte[] outputBuffer = m_RSAEncryption.PrivateDecryption(inputBuffer);

                return System.Text.Encoding.UTF8.GetString(outputBuffer);
            }
            catch (Exception ) {
            }
            return string.Empty;
        }
        /// <summary>
        /// Unlike decryption, a failure here returns null rather than an empty string.
        /// </summary>
        public string EncryptionMessage(string originalmessage) {
            m_RSAEncryption.LoadPrivateFromXmlString(m_PrivateKey);
            try {
                byte[] inputBuffer = System.Text.Encoding.UTF8.GetBytes(originalmessage);
                byte[] outputBuffer = m_RSAEncryption.PrivateEncryption(inputBuffer);

                return System.Convert.ToBase64String(outputBuffer);
            }
            catch (Exception ) {
            }
            return null;
        }


        #region IDisposable Members

        bool m_bDisposed = false;


        /// <summary>
        /// The flag makes repeated Dispose calls do nothing after the first.
        /// </summary>
        protected void Dispose(bool disposing)  {
            if (!m_bDisposed) {
                m_RSAProvider.Clear();
                m_RSAEncryption.Dispose();
                m_bDisposed = true;
            }
        }
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
