using System;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;

namespace TorraRa_Share
{
    /// <summary>
    /// Functions shared by the forms.
    /// </summary>
    public static class GlobalFunction
    {
        /// <summary>
        /// The AES key of the passwords stored in the DB Connection XML file.
        /// </summary>
        private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("TorraRa DBConnection"));

        /// <summary>
        /// Encrypts a text with AES under a new IV.
        /// </summary>
        /// <param name="text">The plain text.</param>
        /// <returns>The IV and the cipher text, in Base64.</returns>
        public static string Encryption(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                byte[] data = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(data, 0);
                cipher.CopyTo(data, aes.IV.Length);
                return Convert.ToBase64String(data);
            }
        }

        /// <summary>
        /// Decrypts a text made by <see cref="Encryption"/>.
        /// </summary>
        /// <param name="text">The IV and the cipher text, in Base64; null or empty when nothing is stored.</param>
        /// <returns>The plain text; the text itself when it is null or empty.</returns>
        public static string Decryption(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                return Encoding.UTF8.GetString(plain);
            }
        }

        /// <summary>
        /// Tests that a connection opens.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <param name="message">The failure's message; empty when the connection opens.</param>
        /// <returns><c>true</c> when the connection opens; otherwise, <c>false</c>.</returns>
        public static bool Test_Connection(string connectionString, out string message)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                }

                message = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
    }
}
