/*
 * Encrypts and decrypts strings and byte arrays with a key and initialization vector held in the
 * instance's fields. The string overloads convert UTF-8 text to bytes and carry the encrypted
 * bytes as Base64. The byte overloads set the shared RijndaelManaged object to 128-bit blocks, a
 * 256-bit key, CBC mode and PKCS7 padding, then build a single-use transform. Transform pushes the
 * bytes through a CryptoStream into a memory buffer, so Encrypt and Decrypt reverse each other
 * only while the key, vector and settings match.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QUAMERA.HMES
{
	class Encryption
	{
		#region Fields (4)

		/// <summary>
		/// 32 bytes, matching the 256-bit KeySize set before each transform.
		/// </summary>
		private byte[] m_baCryptoKey = { 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00
																		, 0x00 };

		/// <summary>
		/// 16 bytes, matching the 128-bit BlockSize, which is the vector length CBC needs.
		/// </summary>
		private byte[] m_baCryptoVector = { 0x00
																			, 0x00
																			, 0x00
																			, 0x00
																			, 0x00
																			, 0x00
																			, 0x00
																			, 0x00
																			, 0x00
																			, 0x00
																			, 0x00
																			, 0x00
																			, 0x00
																			, 0x00
																			, 0x00
																			, 0x00 };

		private RijndaelManaged m_cryptoRM = new RijndaelManaged();

		private UTF8Encoding m_utfEncoder = new UTF8Encoding();

		#endregion Fields

		#region Methods (5) 

		// Public Methods (4) 

		public string Decrypt(string zEncrypted)
		{
			if (string.IsNullOrEmpty(zEncrypted))
			{
				return zEncrypted;
			}
			// Input that is not valid Base64 makes Convert.FromBase64String throw FormatException.
			return m_utfEncoder.GetString(Decrypt(System.Convert.FromBase64String(zEncrypted)));
		}

		public byte[] Decrypt(byte[] baEncrypted)
		{
			if (baEncrypted.IsNullOrEmpty())
			{
				return baEncrypted;
			}
			// The settings are applied again before every transform, so both directions run with
			// the same configuration.
			m_cryptoRM.BlockSize = 128;
			m_cryptoRM.KeySize = 256;
			m_cryptoRM.Mode = CipherMode.CBC;
			m_cryptoRM.Padding = PaddingMode.PKCS7;
			using (ICryptoTransform cryptoTransform = m_cryptoRM.CreateDecryptor(m_baCryptoKey, m_baCryptoVector))
			{
				return Transform(baEncrypted, cryptoTransform);
			}
		}

		public string Encrypt(string zUnencrypted)
		{
			if (string.IsNullOrEmpty(zUnencrypted))
			{
				return zUnencrypted;
			}
			// PKCS7 pads up to the next multiple of 16 and adds a full block when the input is
			// already aligned: 5 bytes encrypt to 16 and 16 bytes to 32, and 16 bytes become 24
			// Base64 characters.
			return System.Convert.ToBase64String(Encrypt(m_utfEncoder.GetBytes(zUnencrypted)));
		}

		public byte[] Encrypt(byte[] baUnencrypted)
		{
			if (baUnencrypted.IsNullOrEmpty())
			{
				return baUnencrypted;
			}
			m_cryptoRM.BlockSize = 128;
			m_cryptoRM.KeySize = 256;
			m_cryptoRM.Mode = CipherMode.CBC;
			m_cryptoRM.Padding = PaddingMode.PKCS7;
			using (ICryptoTransform cryptoTransform = m_cryptoRM.CreateEncryptor(m_baCryptoKey, m_baCryptoVector))
			{
				return Transform(baUnencrypted, cryptoTransform);
			}
		}

		// Private Methods (1) 

		private byte[] Transform(byte[] baBuffer, ICryptoTransform cryptoTransform)
		{
			if (baBuffer.IsNullOrEmpty())
			{
				return baBuffer;
			}
			if (cryptoTransform == null)
			{
				return new byte[1];
			}
			try
			{
				using (MemoryStream msEncrypter = new MemoryStream())
				{
					using (CryptoStream csCrypto = new CryptoStream(msEncrypter
																												, cryptoTransform
																												, CryptoStreamMode.Write))
					{
						csCrypto.Write(baBuffer, 0, baBuffer.Length);
						// FlushFinalBlock writes the padded last block; without it the final block
						// would be missing from the output.
						csCrypto.FlushFinalBlock();
						csCrypto.Close();
					}
					msEncrypter.Close();
					// A MemoryStream still returns its contents from ToArray after Close, so
					// reading the result here works.
					return msEncrypter.ToArray();
				}
			}
			catch
			{
				// Errors such as a CryptographicException for bad padding during decryption reach
				// the caller unchanged.
				throw;
			}
		}

		#endregion Methods
	}
}
