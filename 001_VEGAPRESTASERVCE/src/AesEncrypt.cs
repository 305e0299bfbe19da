using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.IO;
using System.Security.Cryptography;

namespace VEGA_PRESTA_SERVİCE
{
    /// <summary>
    /// Pairs Base64 AES-CBC encryption and decryption; text must round-trip with the same key and
    /// IV on both sides.
    /// </summary>
    class AesEncrypt
    {


        /// <summary>
        /// Key must be 16, 24 or 32 bytes and the IV 16 bytes, or setting them throws.
        /// </summary>
        public string EncryptString(string plainText, byte[] key, byte[] iv)
        {
            // This is the object we will be using for this process
            using Aes aes = Aes.Create();

            // Set AES to CBC mode (Cipher Block Chaining)
            aes.Mode = CipherMode.CBC;

            // Set the aes Key & IV to our values
            aes.Key = key;
            // Reusing one IV for a key makes equal plaintexts give equal ciphertexts, since CBC
            // output depends only on key, IV and input.
            aes.IV = iv;

            // Create our output stream
            using MemoryStream outputStream = new MemoryStream();

            // Call our CreateEncryptor that will take our aes object and turn it into
            // a Crypto Transform Interface
            using ICryptoTransform aesEncryptor = aes.CreateEncryptor();

            // Instantiate our CryptoStream object with our output stream, encryptor, and the
            // mode of Write
            using CryptoStream cryptoStream = new CryptoStream(outputStream, aesEncryptor, CryptoStreamMode.Write);

            // Encode our plainText as a series of UTF-8 bytes, so Turkish letters survive the round trip
            byte[] plainBytes = System.Text.Encoding.UTF8.GetBytes(plainText);

            // Write our encoded bytes with our CryptoStream
            cryptoStream.Write(plainBytes, 0, plainBytes.Length);

            // Flush our Stream as we may have not written to a full block size
            cryptoStream.FlushFinalBlock();

            // Get our encrypted bytes from our outputstream object
            byte[] cipherTextBytes = outputStream.ToArray();

            // Close our streams
            outputStream.Close();
            cryptoStream.Close();

            // Return our Base64 version of the encrypted string
            string CipherText = Convert.ToBase64String(cipherTextBytes, 0, cipherTextBytes.Length);

            // Output length is a padded multiple of 16 bytes; 10 UTF-8 bytes become 16 bytes,
            // shown as 24 Base64 characters.
            return CipherText;
        }

        /// <summary>
        /// Input must be Base64 made by EncryptString with the same key and IV, or decoding or
        /// unpadding throws.
        /// </summary>
        public string DecryptString(string cipherText, byte[] key, byte[] iv)
        {
            // This is the object we will be using for this process
            using Aes aes = Aes.Create();

            // Set AES to CBC mode (Cipher Block Chaining)
            aes.Mode = CipherMode.CBC;

            // Set the aes Key & IV to our values
            aes.Key = key;
            aes.IV = iv;

            // Create our output stream
            using MemoryStream outputStream = new MemoryStream();

            // Call our CreateDecryptor that will take our AesObject and turn it into
            // a Crypto Transform Interface
            using ICryptoTransform aesDecryptor = aes.CreateDecryptor();

            // Instantiate our CryptoStream object with our output stream, decryptor, and the
            // mode of Write
            using CryptoStream cryptoStream = new CryptoStream(outputStream, aesDecryptor, CryptoStreamMode.Write);

            // This will be string that we return to the caller
            string DecryptedString = string.Empty;
            // Exceptions from bad Base64 or bad padding propagate to the caller; the finally block
            // only closes the streams.
            try
            {
                // Convert our cipherText from the Base64 String to it's Byte Array representation
                byte[] cipherTextBytes = Convert.FromBase64String(cipherText);

                // Write our cipher byte array with our CryptoStream
                cryptoStream.Write(cipherTextBytes, 0, cipherTextBytes.Length);

                // Flush our CryptoStream as we may have not written on a complete block size
                cryptoStream.FlushFinalBlock();

                // Get our decrypted text from our outputstream object
                byte[] DecryptBytes = outputStream.ToArray();

                // Convert our decrypted byte array representation to a UTF-8 String
                DecryptedString = System.Text.Encoding.UTF8.GetString(DecryptBytes, 0, DecryptBytes.Length);
            }
            finally
            {
                // Close our streams
                outputStream.Close();
                cryptoStream.Close();
            }
            // Return our decrypted string
            return DecryptedString;
        }
    }
}
