/*
 * Encrypts and decrypts strings with Rijndael, turning one text key into both the 32-character key
 * and the 16-character IV. GetFixedKey trims or extends the key to the needed length, and GetValue
 * and GetChar compute each padding character from the text built so far. Encrypt and Decrypt set
 * Key and IV on the shared algorithm object before each transform, so both must be called with the
 * same key for a round trip.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Gentle.Framework
{
	/// <summary>
	/// Encryption Provider for connection string.
	/// </summary>
	internal class EncryptProvider
	{
		/// <summary>
		/// Key that XmlGentleConfig passes to both Encrypt and Decrypt for the connection string
		/// attribute.
		/// </summary>
		public const string EKEY = "<encryption-key>";
		private SymmetricAlgorithm _encryptProvider;

		#region Constructor

		public EncryptProvider()
		{
			_encryptProvider = new RijndaelManaged();
		}

		#endregion

		private string GetEncryptKey(string key)
		{
			return GetFixedKey(key,32);
		}

		private string GetEncryptIV(string key)
		{
			return GetFixedKey(key,16);
		}

		private string GetFixedKey(string key,int length)
		{
			string tempKey = key;
			// A longer key keeps only its first characters, so 40 characters become the first 32.
			// A shorter key grows one computed character at a time until it reaches the length.
			if (key.Length > length)
			{
				tempKey = key.Substring(0,length);
			}
			else
			{
				StringBuilder strBuilder = new StringBuilder(key);
				while (strBuilder.Length < length)
				{
					strBuilder.Append(GetChar(GetValue(Encoding.Unicode.GetBytes(strBuilder.ToString()))));
				}
				tempKey = strBuilder.ToString();
			}
			return tempKey;
		}

		private long GetValue(byte[] bytes)
		{
			long value = 0;
			for(int i = 0; i < bytes.Length; i++)
			{
				// Weights each byte by its index plus its square; for bytes {1,2} this gives
				// (0+1)+(2+4) = 8.
				value += bytes[i]*i + bytes[i]*bytes[i];
			}
			return value;
		}

		private char GetChar(long value)
		{
			char r = 'k';
			long m = value%3;
			// The sum from GetValue is never negative, so m is 0, 1 or 2; for 8, m is 2 and the
			// result is 'A'+8, that is 'I'.
			if(m <= 2 && m >= 0)
			{
				switch(m)
				{
					case 0:
						r = (char)('0' + value%10);
						break;
					case 1:
						r = (char)('a' + value%26);
						break;
					case 2:
						r = (char)('A' + value%26);
						break;
				}
			}
			return r;
		}

		#region Operation
        /// <summary>
        /// Encrypts the specified content.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <param name="key">The key.</param>
        /// <returns>Encrypted value.</returns>
		public string Encrypt(string content, string key)
		{
			byte[] buffer = Encoding.UTF8.GetBytes(content);
			MemoryStream msStream = new MemoryStream();
			// 32 ASCII bytes make a 256-bit key, and the 16 IV bytes match Rijndael's default
			// 128-bit block.
			_encryptProvider.Key = Encoding.ASCII.GetBytes(GetEncryptKey(key));
			_encryptProvider.IV = Encoding.ASCII.GetBytes(GetEncryptIV(key));
			ICryptoTransform transform = _encryptProvider.CreateEncryptor();
			CryptoStream csStream = new CryptoStream(msStream,transform,CryptoStreamMode.Write);
			csStream.Write(buffer,0,buffer.Length);
			// FlushFinalBlock writes the padded last block before the bytes are read; ToArray
			// still works after the stream is closed.
			csStream.FlushFinalBlock();
			msStream.Close();
			return Convert.ToBase64String(msStream.ToArray());
		}

        /// <summary>
        /// Decrypts the specified content.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <param name="key">The key.</param>
        /// <returns>decrypted value</returns>
		public string Decrypt(string content, string key)
		{
			byte[] buffer = Convert.FromBase64String(content);
			MemoryStream msStream = new MemoryStream(buffer,0,buffer.Length);
			_encryptProvider.Key = Encoding.ASCII.GetBytes(GetEncryptKey(key));
			_encryptProvider.IV = Encoding.ASCII.GetBytes(GetEncryptIV(key));
			ICryptoTransform transform = _encryptProvider.CreateDecryptor();
			CryptoStream csStream = new CryptoStream(msStream,transform,CryptoStreamMode.Read);
			StreamReader srStream = new StreamReader(csStream);
			return srStream.ReadToEnd();
		}

		#endregion
	}
}
