/*
 * Holds one fixed set of contact details and five commands; each command builds a URI from those
 * details when run and passes it to Device.OpenUri.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace TestApp.Views
{
    /// <summary>
    /// The company's contact details, and the commands that open them in the phone's dialer,
    /// messages, mail, WhatsApp and maps apps.
    /// </summary>
    public class ContactViewModel
    {
        public ContactViewModel()
        {
            Contact = new Contact
            {
                Name = "Contoso Elevators",
                PhoneNumber = "+910000000000",
                Email = "contact@contoso-elevators.example",
                Address = "Unit 12, Sample Tower, Example Road, Central District",
                City = "Sampleville",
                State = "India",
                ZipCode = "000000"
            };

            // Phone, SMS and mail URIs use the number and address unescaped, for example
            // tel:+910000000000.
            PhoneCommand = new Command(() => Device.OpenUri(new Uri("tel:" + Contact.PhoneNumber)));
            SmsCommand = new Command(() => Device.OpenUri(new Uri("sms:" + Contact.PhoneNumber)));
            EmailCommand = new Command(() => Device.OpenUri(new Uri("mailto:" + Contact.Email)));
            whatsup = new Command(() => Device.OpenUri(new Uri("https://wa.me/" + Contact.PhoneNumber.TrimStart('+'))));
            // Joins address, city, state and zip code, then escapes the whole query, so each comma
            // becomes %2C and each space %20.
            NavigateCommand = new Command(() => Device.OpenUri(new Uri("https://maps.google.com/?q="
                + Uri.EscapeDataString(Contact.Address + ", " + Contact.City + ", " + Contact.State + " " + Contact.ZipCode))));
        }

        public Contact Contact { get; }

        public ICommand PhoneCommand { get; }
        public ICommand SmsCommand { get; }
        public ICommand EmailCommand { get; }
        public ICommand whatsup { get; }
        public ICommand NavigateCommand { get; }
    }
}
