/*
 * Sends mail through the stored SMTP settings and keeps the SMTP password stored in encrypted
 * form. A caller builds a MailModel; MailHelper.SendMail then reads the configuration, splits the
 * address lists, attaches the files, decrypts the stored password with PasswordEncyripter and
 * sends, returning any exception as text instead of throwing it. The stored password must have
 * come from Encrypt, because Decrypt expects its IV-first layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;

namespace P7DataCenter.Helpers
{
    /// <summary>
    /// An outgoing mail: addresses are ";"-joined lists, attachments are file paths.
    /// </summary>
    public class MailModel
    {
        public MailModel(string to, string subject, string body)
        {
            To = to;
            Subject = subject;
            Body = body;
            // Starts as an empty list rather than null, so SendMail can loop over it without a
            // check.
            Attachments = new List<string>();
        }

        public string To { get; set; }
        public string Cc { get; set; }
        public string Bcc { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> Attachments { get; set; }
    }

    public static class MailHelper
    {
        /// <summary>
        /// Sends through the stored MailConfiguration. Returns "ok", or the error text to show.
        /// </summary>
        public static string SendMail(MailModel model)
        {
            try
            {
                MailConfiguration config = PodosatDataProvider.GetMailConfig();
                using (MailMessage message = new MailMessage())
                {
                    message.From = new MailAddress(config.Mail_Sender, config.Mail_Title);
                    AddAddresses(message.To, model.To);
                    AddAddresses(message.CC, model.Cc);
                    AddAddresses(message.Bcc, model.Bcc);
                    message.Subject = model.Subject;
                    message.Body = model.Body;
                    foreach (string path in model.Attachments)
                        message.Attachments.Add(new Attachment(path));
                    using (SmtpClient client = new SmtpClient(config.Mail_OutgoingServer, config.Mail_Port ?? 25))
                    {
                        client.EnableSsl = config.Mail_SSL == true;
                        // The sender address is also the login; an empty stored password decrypts
                        // to an empty string.
                        client.Credentials = new NetworkCredential(config.Mail_Sender, PasswordEncyripter.Decrypt(config.Mai_Password));
                        client.Send(message);
                    }
                }
                return "ok";
            }
            catch (Exception ex)
            {
                string text = ex.Message;
                // Walks the chain of inner exceptions so the returned text lists each cause, one
                // per line, after the outer message.
                for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                    text += Environment.NewLine + inner.Message;
                return text;
            }
        }

        private static void AddAddresses(MailAddressCollection collection, string addresses)
        {
            if (string.IsNullOrEmpty(addresses))
                return;
            foreach (string address in addresses.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                collection.Add(address.Trim());
        }
    }

    /// <summary>
    /// Reversible encryption of the stored SMTP password.
    /// </summary>
    public static class PasswordEncyripter
    {
        /// <summary>
        /// 32 bytes from SHA-256 of a fixed text, so AES runs with a 256-bit key that is the same
        /// on every run and every machine.
        /// </summary>
        private static readonly byte[] Key = SHA256.HashData(Encoding.UTF8.GetBytes("P7DataCenter.MailConfiguration"));

        public static string Encrypt(string s)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                // Each call gets a fresh random IV, so encrypting the same password twice gives
                // different text; Decrypt reads the IV back from the first 16 bytes.
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(s ?? "");
                // Uses CBC with the default PKCS7 padding: a 5-byte password yields 16 cipher
                // bytes, 32 with the IV, which is 44 Base64 characters; a null input is encrypted
                // as an empty string, which gives one full block of padding.
                byte[] cipher = aes.EncryptCbc(plain, aes.IV);
                byte[] result = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(result, 0);
                cipher.CopyTo(result, aes.IV.Length);
                return Convert.ToBase64String(result);
            }
        }

        public static string Decrypt(string s)
        {
            if (string.IsNullOrEmpty(s))
                return "";
            byte[] data = Convert.FromBase64String(s);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                byte[] iv = new byte[16];
                Array.Copy(data, iv, 16);
                return Encoding.UTF8.GetString(aes.DecryptCbc(new ReadOnlySpan<byte>(data, 16, data.Length - 16), iv));
            }
        }
    }

    public static class UserMethods
    {
        public static bool IsMailAddress(string s)
        {
            MailAddress address;
            return MailAddress.TryCreate(s, out address) && address.Address == s;
        }
    }
}
