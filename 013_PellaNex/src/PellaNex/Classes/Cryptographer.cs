using System;
using System.Text;

namespace PellaNex.Classes
{
    /// <summary>
    /// Encrypt and Decrypt work as a pair. Changing passPhrase, saltValue, hashAlgorithm,
    /// passwordIterations, initVector or keySize makes text encrypted earlier fail to decrypt.
    /// </summary>
    public class Cryptographer
    {
        // The passphrase can be any string. Its purpose is to initialize the key that will be used
        // for encrypting and decrypting data.
        private static string passPhrase = "PASSPHRASE_PLACEHOLDER";        // can be any string

        // The salt puts a salt in the plain text before encrypting so the encrypted text has different
        // characters each time - prevents matching based on frequency analysis for multiple passwords
        // of the same value are encrytped - this is virtually a random ipnut string
        private static string saltValue = "SALT_PLACEHOLDER";        // can be any string

        // This is the two way hashing algorithmn that uses the passphrase.
        private static string hashAlgorithm = "SHA1";             // can be "MD5"

        // The number of times the encryption runs to make the cipher string - the higher the number
        // the harder it will be to break the encrption, at the cost of time to decrypt also.
        private static int passwordIterations = 3;              // can be any number

        // This vector's length must be the same as that of the cipher we are using -
        // there for AES which we are using has a block length of 16 byte = 8 * 16 = 128 bits
        private static string initVector = "IV_PLACEHOLDER16"; // must be 16 bytes
        // This is the size of key - AES also allows 192 and 128
        private static int keySize = 256;                // can be 192 or 128

        public static string Encrypt(string plainText)
        {
            // This will be the arrays that we will encrypting
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            // The salt and IV are read as ASCII and the text as UTF-8. Decrypt must use the same
            // encodings.
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
            // A null plainText throws here.
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            // The object takes the passphrase and wraps it in a more secure stroage, and also lets us use a salt with it
            System.Security.Cryptography.PasswordDeriveBytes password = new System.Security.Cryptography.PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            //We take a portion of the string that the PasswordDeriveBytes gave us, and use it as our actual key to encrypt this data, and convert it to an AES key
            byte[] keyBytes = password.GetBytes(keySize / 8);
            // Get this as string
            string temp = password.ToString();
            // Make a new AES encryption objectand set its mode
            System.Security.Cryptography.RijndaelManaged rijndaelCipher = new System.Security.Cryptography.RijndaelManaged();
            // The key is keySize / 8 = 256 / 8 = 32 bytes. Because the IV is fixed in CBC mode,
            // equal plaintexts under these settings always give equal ciphertexts.
            rijndaelCipher.Mode = System.Security.Cryptography.CipherMode.CBC;
            // Make an encryptor object that we can use
            System.Security.Cryptography.ICryptoTransform encryptor = rijndaelCipher.CreateEncryptor(keyBytes, initVectorBytes);
            // Make a memory stream that will hold the data and do the encrytption
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            //Make a stream that joins the ecncrypter and the memory streams together
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            // This writes the last padded block. Without it memoryStream would be missing the
            // final block. With the default PKCS7 padding, 5 bytes of text become 16 bytes, and 16
            // bytes become 32.
            cryptoStream.FlushFinalBlock();
            ///Get the data that is now encypted
            byte[] cipherTextBytes = memoryStream.ToArray();
            // closed the stream
            memoryStream.Close();
            //cloose our joining stream
            cryptoStream.Close();
            // return it as a text string
            string cipherText = System.Convert.ToBase64String(cipherTextBytes);
            // Base64 of the cipher bytes: 16 bytes give 24 characters, 32 bytes give 44.
            return cipherText;
        }

        /// <summary>
        /// Throws FormatException if cipherText is not valid Base64. Settings that differ from
        /// Encrypt, or altered data, normally fail the padding check with a CryptographicException.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            // Same as above:This will be the arrays that we will encrypting
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
            // Text to decrypt
            byte[] cipherTextBytes = System.Convert.FromBase64String(cipherText);
            // The object takes the passphrase and wraps it in a more secure stroage, and also lets us use a salt with it
            System.Security.Cryptography.PasswordDeriveBytes password = new System.Security.Cryptography.PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);

            //We take a portion of the string that the PasswordDeriveBytes gave us, and use it as our actual key to encrypt this data, and convert it to an AES key
            byte[] keyBytes = password.GetBytes(keySize / 8);
            // Make a new AES encryption objectand set its mode
            System.Security.Cryptography.RijndaelManaged rijndaelCipher = new System.Security.Cryptography.RijndaelManaged();
            // The mode and key derivation must match Encrypt exactly, or the padding check fails
            // on read.
            rijndaelCipher.Mode = System.Security.Cryptography.CipherMode.CBC;
            // Make an encryptor object that we can use
            System.Security.Cryptography.ICryptoTransform decryptor = rijndaelCipher.CreateDecryptor(keyBytes, initVectorBytes);
            // Make a memory stream that will hold the data and do the decrytption
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(cipherTextBytes);
            // Bind that stream to a decrytion object
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
            // I know that the output is no larger that optput, and we will use the returned size leter, so just create a buffer this size
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];
            // DECRPYT THE TEXT AND IT'S IN THE BUFFER
            int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
            //close the memory and joining streams
            memoryStream.Close();
            cryptoStream.Close();
            //Convert the decrypted byest into a string and return it
            string plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
            // decryptedByteCount counts only the bytes left after padding is removed, so the
            // unused tail of plainTextBytes is never decoded.
            return plainText;
        }
    }
}
