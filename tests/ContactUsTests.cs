/*
 * Opens the ContactUs page from the drawer, checks the contact text on its labels, and taps every
 * image button to check the links it opens.
 */
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace TestApp.Tests
{
    public class ContactUsTests : PhoneScreen
    {
        [Fact]
        public void ShowsTheContactAndItsButtonsOpenPhoneMailAndMaps()
        {
            var page = Open("ContactUs");

            var texts = Texts(page);
            Assert.Contains("+910000000000", texts);
            Assert.Contains("contact@contoso-elevators.example", texts);
            Assert.Contains("Unit 12, Sample Tower, Example Road, Central District", texts);
            Assert.Contains("Sampleville India, 000000", texts);

            // Buttons are tapped in page order, so the expected list below also fixes their order:
            // phone, mail, then maps.
            foreach (var button in page.Descendants().OfType<ImageButton>())
                button.SendClicked();

            Assert.Equal(new[]
            {
                "open: tel:+910000000000",
                "open: mailto:contact@contoso-elevators.example",
                "open: https://maps.google.com/?q=Unit%2012%2C%20Sample%20Tower%2C%20Example%20Road%2C%20Central%20District%2C%20Sampleville%2C%20India%20000000",
            }, Printed);
        }
    }
}
