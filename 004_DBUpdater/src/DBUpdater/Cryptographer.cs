/*
 * Encrypts and decrypts strings with a fixed shared secret. Both methods derive the same 256-bit
 * key from the static pass phrase, salt, hash name and iteration count, then run Rijndael in CBC
 * mode with the static IV. Encrypt turns UTF-8 text into Base64 ciphertext and Decrypt reverses
 * it, so text round-trips only while every static setting is identical on both sides; changing any
 * of them yields a different key or IV.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace DBUpdater
{
    public class Cryptographer
    {
        private static string passPhrase = "PASSPHRASE_PLACEHOLDER"; // can be any string
        private static string saltValue = "SALT_PLACEHOLDER"; // can be any string
        /// <summary>
        /// The hash name is an input to the key derivation, so it shapes the derived key as much as
        /// the pass phrase does.
        /// </summary>
        private static string hashAlgorithm = "SHA1"; // can be "MD5"
        private static int passwordIterations = 3; // can be any number
        /// <summary>
        /// Read as ASCII, so 16 ASCII characters give exactly the 16-byte IV that Rijndael's
        /// default 128-bit block requires.
        /// </summary>
        private static string initVector = "IV_PLACEHOLDER16"; // must be 16 bytes
        /// <summary>
        /// Given in bits; dividing by 8 asks the derivation for 256 / 8 = 32 key bytes.
        /// </summary>
        private static int keySize = 256;

        // Encrypts specified plaintext using Rijndael symmetric key algorithm and returns the cipher text.
        public static string Encrypt(string plainText)
        {

            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

            // For fixed inputs the derivation is deterministic, which is what lets Decrypt rebuild
            // the same key on its own.
            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);

            byte[] keyBytes = password.GetBytes(keySize / 8);

            password.ToString();

            RijndaelManaged symmetricKey = new RijndaelManaged();

            symmetricKey.Mode = CipherMode.CBC;

            ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);

            MemoryStream memoryStream = new MemoryStream();

            CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor , CryptoStreamMode.Write);

            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);

            // Writes the last block with the default PKCS7 padding, so output rounds up to whole
            // 16-byte blocks; for example, 5 plaintext bytes become 16 cipher bytes and then 24
            // Base64 characters.
            cryptoStream.FlushFinalBlock();

            byte[] cipherTextBytes = memoryStream.ToArray();

            memoryStream.Close();

            cryptoStream.Close();

            // Base64 lets the binary ciphertext be stored and passed as ordinary text.
            string cipherText = Convert.ToBase64String(cipherTextBytes);

            return cipherText;
        }

        // Decrypts specified ciphertext using Rijndael symmetric key algorithm.
        public static string Decrypt(string cipherText)
        {
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);

            // Non-Base64 input throws a FormatException here, and nothing in this method catches
            // it.
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);

            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);

            byte[] keyBytes = password.GetBytes(keySize / 8);

            RijndaelManaged symmetricKey = new RijndaelManaged();

            symmetricKey.Mode = CipherMode.CBC;

            ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

            MemoryStream memoryStream = new MemoryStream(cipherTextBytes);

            CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor , CryptoStreamMode.Read);

            // Padding only ever adds bytes, so the ciphertext length is an upper bound on the
            // plaintext length.
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];

            int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);

            memoryStream.Close();

            cryptoStream.Close();

            // Only the decryptedByteCount bytes actually read are decoded, so the unused tail of
            // the buffer is dropped.
            string plainText = Encoding.UTF8.GetString(plainTextBytes, 0 , decryptedByteCount);

            return plainText;
        }
    }
}
