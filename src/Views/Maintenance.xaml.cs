/*
 * A page whose submit handler copies five entry fields into page fields, requires a non-blank
 * email, then sends an HTML mail over SMTP to that address and shows the outcome in an alert.
 * SendOutlookAccount reads those fields rather than taking parameters, so they must be filled
 * first. It returns null on success or the exception message on failure, and the form is cleared
 * only on success.
 */
using System;
using System.Net;
using System.Net.Mail;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TestApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Maintenance : ContentPage
    {
        /// <summary>
        /// These fields are shared between the handler and the sender and are overwritten on each
        /// submit.
        /// </summary>
        string SiteName, Person, Address, Phone, Email;

        public Maintenance()
        {
            InitializeComponent();
        }

        async void Click_Submit(object sender, EventArgs e)
        {
            SiteName = txtSite.Text;
            Person = txtContactPerson.Text;
            Address = txtSiteAddress.Text;
            Phone = txtPhone.Text;
            Email = txtEmail.Text;
            // Only the email is required, so the other fields may be empty when the mail is sent.
            if (string.IsNullOrWhiteSpace(Email))
            {
                await DisplayAlert("Required", "Please Enter Email!", "OK");
                return;
            }
            // This send blocks the UI thread. It returns the error of a failed send, and the form
            // is kept for another try.
            var error = SendOutlookAccount();
            if (error != null)
            {
                await DisplayAlert("Error", error, "OK");
                return;
            }
            txtEmail.Text = string.Empty;
            txtSite.Text = string.Empty;
            txtSiteAddress.Text = string.Empty;
            txtPhone.Text = string.Empty;
            txtContactPerson.Text = string.Empty;
            await DisplayAlert("Success", "Success", "Ok");
        }

        private string SendOutlookAccount()
        {
            try
            {
                using MailMessage mail = new MailMessage();
                using SmtpClient smtpClient = new SmtpClient();
                mail.From = new MailAddress("noreply@mailer.example");
                // A malformed address throws FormatException here, which is caught below and shown
                // as the error text.
                mail.To.Add(new MailAddress(Email));
                mail.Subject = SiteName;
                mail.IsBodyHtml = true;
                // Values are HTML-encoded because IsBodyHtml is set, so markup typed into a field
                // shows as plain text.
                mail.Body = "Hi,  yourname  " + WebUtility.HtmlEncode(SiteName) + "<br>" + WebUtility.HtmlEncode(Person) + "<br>" + WebUtility.HtmlEncode(Address) + "<br>" + WebUtility.HtmlEncode(Phone);

                smtpClient.Port = 587;
                // SMTP_HOST overrides the host when it is set, and port 587 with EnableSsl
                // upgrades the connection with STARTTLS.
                smtpClient.Host = Environment.GetEnvironmentVariable("SMTP_HOST") ?? "smtp.office365.com";
                smtpClient.EnableSsl = true;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.Credentials = new NetworkCredential("noreply@mailer.example", "YOUR_SMTP_PASSWORD");
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;

                smtpClient.Send(mail);
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            
        }
    }
}
