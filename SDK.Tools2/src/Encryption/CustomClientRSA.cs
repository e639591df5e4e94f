/*
 * Wraps an RSAEncryption that is loaded once, at construction, with a public key given as an XML
 * string, and offers string-level encryption and decryption with that key. Text is converted
 * through UTF-8 on one side and Base64 on the other. Failures come back as empty or null strings
 * rather than exceptions. Dispose releases both crypto objects, and only on its first call.
 */
using System;
using System.Security.Cryptography;
namespace SDK.Tools2.Encryption
{
    /// <summary>
    /// 定制的RSA类,用公钥加密和解密消息
    /// </summary>
    public class CustomClientRSA : IDisposable
    {
        private string m_PublicKey = string.Empty;
        // 非对称加密
        private RSAEncryption m_RSAEncryption = new RSAEncryption();
        // .Net中的非对称加密
        private RSACryptoServiceProvider m_RSAProvider =
            new RSACryptoServiceProvider();
        #region  构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="publicKey">公钥</param>
        public CustomClientRSA(string publicKey)
        {
            m_PublicKey = publicKey;
            // Both message methods check IsPublicKeyLoaded and return an empty string if this load
            // did not succeed.
            m_RSAEncryption.LoadPublicFromXmlString(m_PublicKey);
        }
        #endregion
        #region  解密字符串方法

        /// <summary>
        /// Set on the first Dispose call so the provider is cleared and the wrapper disposed only
        /// once; later calls do nothing.
        /// </summary>
        bool m_bDisposed;
        protected void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                this.m_RSAProvider.Clear();
                this.m_RSAEncryption.Dispose();
                this.m_bDisposed = true;
            }
        }


        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 加密数据
        /// </summary>
        /// <param name="originalmessage">原始数据</param>
        /// <returns></returns>
        public string EncryptionMessage(string originalmessage)
        {
            // A missing key yields an empty string, while an exception inside the try yields null,
            // so callers of this method must test for both.
            if (!m_RSAEncryption.IsPublicKeyLoaded)
            {
                return string.Empty;
            }
            // Example: "abc" becomes 3 UTF-8 bytes, those are encrypted with the public key, and
            // the ciphertext bytes are returned as Base64 text.
            try
            {
                //转换原文字符串到算法内部的字节数组
                byte[] originalBytes =
                    System.Text.Encoding.UTF8.GetBytes(originalmessage);
                //用公钥加密
                byte[] encryptedBytes =
                    m_RSAEncryption.PublicEncryption(originalBytes);
                //对加密后的字节数组转换为字符串
                //返回加密的字符串
                return Convert.ToBase64String(encryptedBytes);
            }
            catch (Exception ex)
            {

            }
            // Reached only when encoding or PublicEncryption throws; the exception is discarded.
            return null;
        }

        /// <summary>
        /// 解密方法
        /// </summary>
        /// <param name="base64message">加密的数据</param>
        /// <returns></returns>
        public string DecryptionMessage(string base64message)
        {
            if (!m_RSAEncryption.IsPublicKeyLoaded)
            {
                return string.Empty;
            }
            // Input that is not valid Base64 makes FromBase64String throw. The catch then returns
            // an empty string, the same result as the no-key case.
            try
            {
                //转换密文字符串到算法内部的字节数组
                byte[] encryptedBytes = Convert.FromBase64String(base64message);
                //用公钥解密
                byte[] decryptedBytes = m_RSAEncryption.PublicDecryption(encryptedBytes);
                //对解密后的字节数组转换为字符串
                //返回解密的字符串
                return System.Text.Encoding.UTF8.GetString(decryptedBytes);
            }
            catch (Exception ex)
            {

            }
            return string.Empty;
        }
        #endregion
    }
}
