/*
 * Seals a string with a password and opens it again. Encryption fills a random 32-byte header,
 * derives the AES key from the first salt and the MAC key from the second, encrypts, and appends
 * the tag. Decryption recomputes the tag and decrypts only when it matches. For a 5-byte message
 * the padded cipher text is 16 bytes, so the message is 32 + 16 + 32 = 80 bytes, or 108 Base64
 * characters.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Encryption
{
    /// <summary>
    /// Encrypt-then-MAC with a password: AES-256-CBC, then HMAC-SHA256 over salts, IV and cipher text; both
    /// keys come from the password by PBKDF2 with their own random salts. Base64 of
    /// [crypt salt][auth salt][IV][cipher text][tag]. A message whose tag does not match decrypts to null.
    /// </summary>
    public static class AESThenHMAC
    {
        private const int SaltBytes = 8, IvBytes = 16, KeyBytes = 32, TagBytes = 32, Iterations = 10000;
        private const int HeaderBytes = 2 * SaltBytes + IvBytes;

        public static string SimpleEncryptWithPassword(string secretMessage, string password)
        {
            var message = new byte[HeaderBytes];
            // One random fill gives both salts and the IV.
            using (var random = RandomNumberGenerator.Create()) random.GetBytes(message);
            var plain = Encoding.UTF8.GetBytes(secretMessage);
            byte[] cipher;
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(Key(password, message, 0), Part(message, 2 * SaltBytes, IvBytes)))
                cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
            Array.Resize(ref message, HeaderBytes + cipher.Length + TagBytes);
            cipher.CopyTo(message, HeaderBytes);
            // The tag covers every byte before its slot, header and cipher text alike.
            Tag(password, message).CopyTo(message, message.Length - TagBytes);
            return Convert.ToBase64String(message);
        }

        public static string SimpleDecryptWithPassword(string encryptedMessage, string password)
        {
            var message = Convert.FromBase64String(encryptedMessage);
            // 80 bytes is the least a valid message can be: the header, one cipher block and the
            // tag.
            if (message.Length < HeaderBytes + IvBytes + TagBytes) return null;
            var tag = Tag(password, message);
            var difference = 0;
            // Every tag byte is compared before deciding, with no early exit; a wrong password
            // also fails here.
            for (var i = 0; i < TagBytes; i++) difference |= tag[i] ^ message[message.Length - TagBytes + i];
            if (difference != 0) return null;
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(Key(password, message, 0), Part(message, 2 * SaltBytes, IvBytes)))
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(message, HeaderBytes, message.Length - HeaderBytes - TagBytes));
        }

        private static byte[] Tag(string password, byte[] message)
        {
            // The second salt, at offset 8, keeps this key apart from the encryption key.
            using (var hmac = new HMACSHA256(Key(password, message, SaltBytes)))
                return hmac.ComputeHash(message, 0, message.Length - TagBytes);
        }

        private static byte[] Key(string password, byte[] message, int saltOffset)
        {
            using (var kdf = new Rfc2898DeriveBytes(password, Part(message, saltOffset, SaltBytes), Iterations))
                return kdf.GetBytes(KeyBytes);
        }

        private static byte[] Part(byte[] bytes, int offset, int count)
        {
            var part = new byte[count];
            Array.Copy(bytes, offset, part, 0, count);
            return part;
        }
    }
}
