/*
 * Encrypts and decrypts strings with AES-128 in CBC mode with PKCS7 padding, and passes ciphertext
 * around as Base64. Both methods derive the key the same way. A string therefore round-trips only
 * when Decrypt gets the same key string that Encrypt used.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Lorleno
{
   class AesCrypto
   {
      public static String Decrypt(String textToDecrypt, String key)
      {
         RijndaelManaged rijndaelCipher = new RijndaelManaged();
         rijndaelCipher.Mode = CipherMode.CBC;
         rijndaelCipher.Padding = PaddingMode.PKCS7;

         rijndaelCipher.KeySize = 128;
         rijndaelCipher.BlockSize = 128;
         byte[] encryptedData = Convert.FromBase64String(textToDecrypt);

         // The key string's UTF-8 bytes are copied into a zero-filled 16-byte array. A 3-byte key
         // fills the first 3 bytes and leaves 13 zeros. Bytes past the 16th are dropped, so keys
         // that share their first 16 bytes behave the same.
         byte[] pwdBytes = Encoding.UTF8.GetBytes(key);
         byte[] keyBytes = new byte[16]; // to 16 byte blocks
         int len = pwdBytes.Length;
         if (len > keyBytes.Length)
         {
            len = keyBytes.Length;
         }
         Array.Copy(pwdBytes, keyBytes, len);
         rijndaelCipher.Key = keyBytes;
         // The same 16 bytes serve as both key and IV. Encrypt does the same, and decrypting its
         // output depends on that match.
         rijndaelCipher.IV = keyBytes;
         byte[] plainText = rijndaelCipher.CreateDecryptor().TransformFinalBlock(encryptedData, 0, encryptedData.Length);
         return Encoding.UTF8.GetString(plainText);
      }

      public static String Encrypt(String textToEncrypt, String key)
      {
         RijndaelManaged rijndaelCipher = new RijndaelManaged();
         rijndaelCipher.Mode = CipherMode.CBC;
         rijndaelCipher.Padding = PaddingMode.PKCS7;

         rijndaelCipher.KeySize = 128;
         rijndaelCipher.BlockSize = 128;

         byte[] pwdBytes = Encoding.UTF8.GetBytes(key);
         byte[] keyBytes = new byte[16]; // to 16 byte blocks

         int len = pwdBytes.Length;
         if (len > keyBytes.Length)
         {
            len = keyBytes.Length;
         }
         Array.Copy(pwdBytes, keyBytes, len);
         rijndaelCipher.Key = keyBytes;
         rijndaelCipher.IV = keyBytes;
         ICryptoTransform transform = rijndaelCipher.CreateEncryptor();
         byte[] plainText = Encoding.UTF8.GetBytes(textToEncrypt);
         return Convert.ToBase64String(transform.TransformFinalBlock(plainText, 0, plainText.Length));
      }
   }
}
