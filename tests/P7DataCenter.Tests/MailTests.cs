/*
 * Sends mail through MailHelper to a TcpListener on a free loopback port and checks the raw SMTP
 * dialogue that the listener records. Each send test starts the listener, stores its port in the
 * mail configuration with SaveConfig, and starts ListenOnce before calling SendMail, so a socket
 * is already accepting when the client connects. ListenOnce stops the listener after its single
 * session, and M2 relies on that to make a second send fail. SaveConfig updates any stored
 * configuration instead of adding another, because xUnit shares one TempDatabase instance across
 * the tests of the class.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using P7DataCenter;
using P7DataCenter.Helpers;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The mail jobs M1 and M2, through an SMTP listener on 127.0.0.1, and the rules they rest on.
    /// </summary>
    public class MailTests : IClassFixture<TempDatabase>
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test, so Use runs before every test.
        /// </summary>
        public MailTests(TempDatabase db)
        {
            db.Use();
        }

        /// <summary>
        /// Answers one SMTP session as SmtpClient speaks it and returns what it received.
        /// </summary>
        private static Task<string> ListenOnce(TcpListener listener)
        {
            // The session runs on a pool thread because SendMail blocks the test thread; the test
            // reads Result only after SendMail has returned.
            return Task.Run(() =>
            {
                StringBuilder received = new StringBuilder();
                using (TcpClient client = listener.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    // The 220 greeting goes first because the SMTP client waits for it before it
                    // sends its first command.
                    writer.WriteLine("220 localhost");
                    string line;
                    // This flag is true from the DATA command until the lone-dot line; message
                    // lines, headers such as Subject included, are recorded but get no reply.
                    bool data = false;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Commands and message lines all go into one string, so the tests can
                        // search it for RCPT TO lines and for the Subject header.
                        received.AppendLine(line);
                        if (data)
                        {
                            if (line == ".") { data = false; writer.WriteLine("250 queued"); }
                            continue;
                        }
                        // Every other command gets 250 and QUIT gets 221 and ends the loop; the
                        // loop also ends when the connection closes and ReadLine returns null.
                        if (line.StartsWith("DATA")) { data = true; writer.WriteLine("354 go on"); }
                        else if (line.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                        else writer.WriteLine("250 ok");
                    }
                }
                // Stopping here closes the port, so a later send to the same configuration finds
                // nothing listening.
                listener.Stop();
                return received.ToString();
            });
        }

        /// <summary>
        /// It returns the port it was given so a caller can compare it with the stored value; the
        /// default 0 is stored as it is.
        /// </summary>
        private static int SaveConfig(int port = 0)
        {
            // MailAccountController.SaveConfig: a new configuration, then the stored one updated.
            MailConfiguration config = PodosatDataProvider.GetMailConfig() ?? new MailConfiguration() { Mail_ID = Guid.NewGuid().ToString() };
            config.Mail_OutgoingServer = "127.0.0.1";
            config.Mail_Port = port;
            config.Mail_SSL = false;
            config.Mail_Sender = "cabinet@example.org";
            config.Mail_Title = "Cabinet";
            // The password is stored encrypted; M2 decrypts it to check the round trip.
            config.Mai_Password = PasswordEncyripter.Encrypt("secret");
            Assert.NotNull(PodosatDataProvider.InserOrUpdateMailConfig(config));
            return port;
        }

        [Fact]
        public void M1_MailToThePatientAndMainDoctorIsSentWithATemplate()
        {
            string patient = PatientTests.AddPatient("Ines", "Mail", "ines@example.org");
            Prescriber doctor = new Prescriber() { Pres_ID = Guid.NewGuid().ToString(), Pres_AgencyID = TempDatabase.AgencyID, Pres_FullName = "Dr Who", Pres_MailAddress = "who@example.org" };
            PodosatDataProvider.SavePrescriber(doctor);
            PodosatDataProvider.SavePrescriberLink(patient, null, doctor.Pres_ID, true);
            // Port 0 lets the system pick a free port; LocalEndpoint gives the real port only
            // after Start.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            SaveConfig(((IPEndPoint)listener.LocalEndpoint).Port);

            VPatient vp = PodosatDataProvider.GetVPatientByID(patient, "FR");
            MailBarVM bar = PodosatDataProvider.GetMailBarOfPatient(vp.Pati_ID);
            Assert.Equal("ines@example.org", bar.PatientMail);
            Assert.Equal("who@example.org", bar.PrescriberMail);
            Assert.Equal("cabinet@example.org", bar.SentByMail);
            // An unknown patient ID still yields a bar object, but its PatientMail is null.
            Assert.Null(PodosatDataProvider.GetMailBarOfPatient("nobody").PatientMail);

            PodosatDataProvider.InsertMailModel("Compte rendu", "Bonjour,");
            // Single assumes that no other template exists yet in the shared database; the delete
            // at the end brings the list back to empty.
            MailModels template = PodosatDataProvider.GetMailModels().Single();
            // The main doctor goes in Cc, so both addresses must appear as RCPT TO commands.
            MailModel model = new MailModel(bar.PatientMail, template.Mamo_Subject, template.Mamo_Body + "\n\nAdministrateur") { Cc = bar.PrescriberMail };
            Task<string> session = ListenOnce(listener);
            Assert.Equal("ok", MailHelper.SendMail(model));
            // Result blocks until the listener has seen QUIT or the connection has closed.
            string received = session.Result;
            Assert.Contains("RCPT TO:<ines@example.org>", received);
            Assert.Contains("RCPT TO:<who@example.org>", received);
            Assert.Contains("Subject: Compte rendu", received);

            PodosatDataProvider.DeleteMailModel(template.Mamo_ID);
            Assert.Empty(PodosatDataProvider.GetMailModels());
        }

        [Fact]
        public void M2_AccountTestMailsThePractitionerOrGivesTheError()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = SaveConfig(((IPEndPoint)listener.LocalEndpoint).Port);
            MailConfiguration stored = PodosatDataProvider.GetMailConfig();
            Assert.Equal("secret", PasswordEncyripter.Decrypt(stored.Mai_Password));
            Assert.Equal(port, stored.Mail_Port);

            // The subject comes from the captions table; the assertion below expects its English
            // text.
            string subject = PodosatDataProvider.GetCaptionByFamilyAndCode("EN", "messages", "smtp-test-mail-subject");
            Task<string> session = ListenOnce(listener);
            Assert.Equal("ok", MailHelper.SendMail(new MailModel("admin@example.org", subject, "body")));
            Assert.Contains("Subject: Mail account test", session.Result);

            // Nothing listens on that port any more: the error text comes back.
            string error = MailHelper.SendMail(new MailModel("admin@example.org", subject, "body"));
            Assert.NotEqual("ok", error);
            // SendMail returns the error message instead of throwing, and the test expects the
            // SmtpClient failure text inside that message.
            Assert.Contains("Failure sending mail", error);
        }

        [Fact]
        public void PasswordRoundTripAndMailAddressCheck()
        {
            // A non-ASCII character checks that the cipher round-trips the full text.
            string cipher = PasswordEncyripter.Encrypt("pa55wörd");
            Assert.NotEqual("pa55wörd", cipher);
            Assert.Equal("pa55wörd", PasswordEncyripter.Decrypt(cipher));
            // A null cipher decrypts to an empty string rather than throwing.
            Assert.Equal("", PasswordEncyripter.Decrypt(null));

            // Only a bare address passes; a display-name form, an address without a domain, and an
            // empty string all fail.
            Assert.True(UserMethods.IsMailAddress("anne.martin@example.org"));
            Assert.False(UserMethods.IsMailAddress("anne.martin"));
            Assert.False(UserMethods.IsMailAddress("Anne <anne@example.org>"));
            Assert.False(UserMethods.IsMailAddress(""));
        }
    }
}
