/*
 * Runs the Maintenance form against a local mail server: the static constructor starts it once,
 * trusts its certificate and points SMTP_HOST at it, and each test fills fields, taps the form's
 * only button and compares the printed mail and alert lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using SmtpStandIn;
using Xamarin.Forms;
using Xunit;

namespace TestApp.Tests
{
    public class MaintenanceTests : PhoneScreen
    {
        static MaintenanceTests()
        {
            var pem = Path.Combine(Path.GetTempPath(), "testapp-mail-stand-in.pem");
            // Start writes the PEM before returning its unawaited serving task, so the file is
            // there to read next.
            MailStandIn.Start(pem);
            // Trusts the stand-in's own certificate, and no other, as SSL_CERT_FILE does for the app run by hand.
            var certificate = X509Certificate2.CreateFromPem(File.ReadAllText(pem));
#pragma warning disable SYSLIB0014
            // Accepts a server certificate only when its hash matches the one just read, whatever
            // chain errors the self-signed certificate raises.
            ServicePointManager.ServerCertificateValidationCallback = (sender, presented, chain, errors) =>
                presented.GetCertHashString() == certificate.GetCertHashString();
#pragma warning restore SYSLIB0014
            Environment.SetEnvironmentVariable("SMTP_HOST", "localhost");
        }

        [Fact]
        public void SubmitWithoutEmailAsksForItAndSendsNothing()
        {
            var page = Open("Maintenance");
            page.FindByName<Entry>("txtSite").Text = "Tower A";

            page.Descendants().OfType<Button>().Single().SendClicked();

            // The only printed line is the alert, so no mail was received.
            Assert.Equal(new[] { "alert: Required: Please Enter Email! [OK]" }, Printed);
        }

        [Fact]
        public void SubmitMailsTheFormAndClearsIt()
        {
            var page = Open("Maintenance");
            var fields = page.Descendants().OfType<Entry>().ToArray();
            fields[0].Text = "Tower A & B";
            fields[1].Text = "Rowan Fields";
            fields[2].Text = "5 Example Road";
            fields[3].Text = "0000 0000";
            fields[4].Text = "site@customer.example";

            page.Descendants().OfType<Button>().Single().SendClicked();

            // The subject keeps the ampersand while the body shows it as &amp;, and the mail line
            // comes before the success alert.
            Assert.Equal(new[]
            {
                "mail to: site@customer.example",
                "subject: Tower A & B",
                "Hi,  yourname  Tower A &amp; B<br>Rowan Fields<br>5 Example Road<br>0000 0000",
                "alert: Success: Success [Ok]",
            }, Printed);
            Assert.All(fields, field => Assert.Equal(string.Empty, field.Text));
        }

        [Fact]
        public void FailedSendShowsTheErrorAndKeepsTheForm()
        {
            var page = Open("Maintenance");
            page.FindByName<Entry>("txtSite").Text = "Tower A";
            page.FindByName<Entry>("txtEmail").Text = "site.customer.example";

            page.Descendants().OfType<Button>().Single().SendClicked();

            // An address without an at sign yields an error alert carrying the exception message,
            // and no mail line is printed.
            Assert.Equal(new[] { "alert: Error: The specified string is not in the form required for an e-mail address. [OK]" }, Printed);
            Assert.Equal("Tower A", page.FindByName<Entry>("txtSite").Text);
        }
    }
}
