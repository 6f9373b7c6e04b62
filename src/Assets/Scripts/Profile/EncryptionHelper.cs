/*
 * Encrypts and decrypts text with AES-CBC, using the SHA-256 hash of the key string as a 256-bit
 * key. Encrypt puts the randomly generated IV in front of the ciphertext and Base64-encodes both,
 * which is the layout Decrypt expects.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Encryption
{
	public static class EncryptionHelper
	{
		private const int IV_LENGTH = 16;

		public static string Encrypt(string text, string key)
		{
			using (Aes aes = CreateAes(key))
			{
				byte[] encrypted = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV);
				byte[] result = new byte[IV_LENGTH + encrypted.Length];
				aes.IV.CopyTo(result, 0);
				encrypted.CopyTo(result, IV_LENGTH);

				return Convert.ToBase64String(result);
			}
		}

		public static string Decrypt(string text, string key)
		{
			byte[] data = Convert.FromBase64String(text);
			using (Aes aes = CreateAes(key))
			{
				// The first 16 bytes are the IV and the rest is ciphertext; data shorter than 16
				// bytes throws.
				byte[] decrypted = aes.DecryptCbc(data.AsSpan(IV_LENGTH), data.AsSpan(0, IV_LENGTH));

				return Encoding.UTF8.GetString(decrypted);
			}
		}

		private static Aes CreateAes(string key)
		{
			Aes aes = Aes.Create();
			aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));

			return aes;
		}
	}
}
