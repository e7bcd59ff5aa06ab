using System;
using System.Security.Cryptography;
using System.Text;

namespace SharedDLL
{
    /// <summary>
    /// Salted password hashes. The hash algorithm is the type argument (for example SHA512Managed).
    /// The stored text is Base64 of the hash bytes followed by the salt bytes, so VerifyHash can
    /// take the salt back out of the stored value.
    /// </summary>
    public static class CipherUtility
    {
        private const int SaltSize = 16;

        /// <summary>
        /// Hashes plainText (UTF-8) with the given salt appended; a null or empty salt is replaced
        /// by a new random one.
        /// </summary>
        public static string ComputeHash<T>(string plainText, byte[] salt = null) where T : HashAlgorithm, new()
        {
            if (plainText == null)
                throw new ArgumentNullException("plainText");

            if (salt == null || salt.Length == 0)
            {
                salt = new byte[SaltSize];
                using (var rng = new RNGCryptoServiceProvider())
                {
                    rng.GetBytes(salt);
                }
            }

            byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
            byte[] plainWithSalt = new byte[plainBytes.Length + salt.Length];
            Buffer.BlockCopy(plainBytes, 0, plainWithSalt, 0, plainBytes.Length);
            Buffer.BlockCopy(salt, 0, plainWithSalt, plainBytes.Length, salt.Length);

            byte[] hashBytes;
            using (T algorithm = new T())
            {
                hashBytes = algorithm.ComputeHash(plainWithSalt);
            }

            byte[] hashWithSalt = new byte[hashBytes.Length + salt.Length];
            Buffer.BlockCopy(hashBytes, 0, hashWithSalt, 0, hashBytes.Length);
            Buffer.BlockCopy(salt, 0, hashWithSalt, hashBytes.Length, salt.Length);

            return Convert.ToBase64String(hashWithSalt);
        }

        /// <summary>
        /// True when plainText hashed with T and the salt kept in hashValue gives hashValue again.
        /// A value that is not a hash made by ComputeHash with the same algorithm gives false.
        /// </summary>
        public static bool VerifyHash<T>(string plainText, string hashValue) where T : HashAlgorithm, new()
        {
            if (plainText == null || string.IsNullOrEmpty(hashValue))
                return false;

            byte[] hashWithSalt;
            try
            {
                hashWithSalt = Convert.FromBase64String(hashValue);
            }
            catch (FormatException)
            {
                return false;
            }

            int hashSize;
            using (T algorithm = new T())
            {
                hashSize = algorithm.HashSize / 8;
            }
            if (hashWithSalt.Length <= hashSize)
                return false;

            byte[] salt = new byte[hashWithSalt.Length - hashSize];
            Buffer.BlockCopy(hashWithSalt, hashSize, salt, 0, salt.Length);

            byte[] expected = Convert.FromBase64String(ComputeHash<T>(plainText, salt));
            if (expected.Length != hashWithSalt.Length)
                return false;

            // Compare every byte so the time taken does not depend on where the first difference is.
            int diff = 0;
            for (int i = 0; i < expected.Length; i++)
                diff |= expected[i] ^ hashWithSalt[i];
            return diff == 0;
        }
    }
}
