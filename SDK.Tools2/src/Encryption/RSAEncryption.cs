using System;
using System.Collections.Generic;
using System.Numerics;
using System.Security.Cryptography;

namespace SDK.Tools2.Encryption
{
    /// <summary>
    /// RSA with the keys of RSACryptoServiceProvider.ToXmlString, in both directions: the private
    /// key encrypts (PKCS#1 v1.5 block type 1) what the public key decrypts, and the public key
    /// encrypts (PKCS#1 v1.5 block type 2) what the private key decrypts. Messages longer than one
    /// block are split into blocks.
    /// </summary>
    public class RSAEncryption : IDisposable
    {
        private BigInteger m_Modulus;
        private BigInteger m_PublicExponent;
        private BigInteger m_PrivateExponent;
        private int m_iBlockSize;
        private bool m_bPublicKeyLoaded;
        private bool m_bPrivateKeyLoaded;
        private RandomNumberGenerator m_Random = RandomNumberGenerator.Create();

        public bool IsPublicKeyLoaded
        {
            get { return m_bPublicKeyLoaded; }
        }

        /// <summary>
        /// A key that cannot be read leaves no key loaded.
        /// </summary>
        public void LoadPublicFromXmlString(string xmlKey)
        {
            LoadFromXmlString(xmlKey, false);
        }

        public void LoadPrivateFromXmlString(string xmlKey)
        {
            LoadFromXmlString(xmlKey, true);
        }

        private void LoadFromXmlString(string xmlKey, bool bPrivate)
        {
            m_bPublicKeyLoaded = false;
            m_bPrivateKeyLoaded = false;
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(xmlKey);
                    RSAParameters p = rsa.ExportParameters(bPrivate);
                    m_Modulus = ToBigInteger(p.Modulus);
                    m_PublicExponent = ToBigInteger(p.Exponent);
                    if (bPrivate)
                        m_PrivateExponent = ToBigInteger(p.D);
                    m_iBlockSize = p.Modulus.Length;
                }
            }
            catch (Exception)
            {
                return;
            }
            m_bPublicKeyLoaded = true;
            m_bPrivateKeyLoaded = bPrivate;
        }

        /// <summary>
        /// Encrypts with the public key; only the private key decrypts it.
        /// </summary>
        public byte[] PublicEncryption(byte[] data)
        {
            if (!m_bPublicKeyLoaded)
                throw new CryptographicException("No public key loaded");

            return Encrypt(data, 2, m_PublicExponent);
        }

        /// <summary>
        /// Encrypts with the private key; the public key decrypts it.
        /// </summary>
        public byte[] PrivateEncryption(byte[] data)
        {
            if (!m_bPrivateKeyLoaded)
                throw new CryptographicException("No private key loaded");

            return Encrypt(data, 1, m_PrivateExponent);
        }

        /// <summary>
        /// Decrypts with the public key what PrivateEncryption made.
        /// </summary>
        public byte[] PublicDecryption(byte[] data)
        {
            if (!m_bPublicKeyLoaded)
                throw new CryptographicException("No public key loaded");

            return Decrypt(data, 1, m_PublicExponent);
        }

        /// <summary>
        /// Decrypts with the private key what PublicEncryption made.
        /// </summary>
        public byte[] PrivateDecryption(byte[] data)
        {
            if (!m_bPrivateKeyLoaded)
                throw new CryptographicException("No private key loaded");

            return Decrypt(data, 2, m_PrivateExponent);
        }

        private byte[] Decrypt(byte[] data, byte blockType, BigInteger exponent)
        {
            if (data.Length % m_iBlockSize != 0)
                throw new CryptographicException("Data is not a whole number of blocks");

            List<byte> output = new List<byte>();
            byte[] block = new byte[m_iBlockSize];
            for (int offset = 0; offset < data.Length; offset += m_iBlockSize)
            {
                Buffer.BlockCopy(data, offset, block, 0, m_iBlockSize);
                byte[] em = ToBytes(BigInteger.ModPow(ToBigInteger(block), exponent, m_Modulus), m_iBlockSize);

                // 00 01 FF..FF 00 message, or 00 02 and non-zero random bytes, with at least eight padding bytes
                int i = 2;
                while (i < em.Length && (blockType == 1 ? em[i] == 0xFF : em[i] != 0))
                    i++;
                if (em[0] != 0 || em[1] != blockType || i < 10 || i >= em.Length || em[i] != 0)
                    throw new CryptographicException("Bad padding");

                for (i++; i < em.Length; i++)
                    output.Add(em[i]);
            }
            return output.ToArray();
        }

        private byte[] Encrypt(byte[] data, byte blockType, BigInteger exponent)
        {
            int iMaxMessage = m_iBlockSize - 11;
            List<byte> output = new List<byte>();
            int offset = 0;
            do
            {
                int count = Math.Min(iMaxMessage, data.Length - offset);
                byte[] em = new byte[m_iBlockSize];
                em[1] = blockType;
                int iPadEnd = m_iBlockSize - count - 1;
                for (int i = 2; i < iPadEnd; i++)
                    em[i] = (blockType == 1) ? (byte)0xFF : NonZeroRandomByte();
                Buffer.BlockCopy(data, offset, em, iPadEnd + 1, count);

                output.AddRange(ToBytes(BigInteger.ModPow(ToBigInteger(em), exponent, m_Modulus), m_iBlockSize));
                offset += count;
            } while (offset < data.Length);

            return output.ToArray();
        }

        private byte NonZeroRandomByte()
        {
            byte[] b = new byte[1];
            do
                m_Random.GetBytes(b);
            while (b[0] == 0);
            return b[0];
        }

        // Big-endian unsigned bytes to a number
        private static BigInteger ToBigInteger(byte[] bigEndian)
        {
            byte[] little = new byte[bigEndian.Length + 1];
            for (int i = 0; i < bigEndian.Length; i++)
                little[i] = bigEndian[bigEndian.Length - 1 - i];
            return new BigInteger(little);
        }

        // A number to big-endian unsigned bytes of the given length
        private static byte[] ToBytes(BigInteger value, int length)
        {
            byte[] little = value.ToByteArray();
            byte[] bigEndian = new byte[length];
            for (int i = 0; i < length && i < little.Length; i++)
                bigEndian[length - 1 - i] = little[i];
            return bigEndian;
        }

        public void Dispose()
        {
            m_Random.Dispose();
            m_bPublicKeyLoaded = false;
            m_bPrivateKeyLoaded = false;
        }
    }
}
