/*
 * Checks the drawer's entries, that each entry shows a page of its target type and closes the
 * drawer, and the links opened by the drawer footer's buttons.
 */
using System.Collections.Generic;
using System.Linq;
using TestApp.MenuItems;
using TestApp.Views;
using Xamarin.Forms;
using Xunit;

namespace TestApp.Tests
{
    public class MainPageTests : PhoneScreen
    {
        [Fact]
        public void StartListsTheSixEntriesAndShowsHome()
        {
            var titles = ((IEnumerable<MasterPageItem>)Drawer.ItemsSource).Select(item => item.Title);

            Assert.Equal(new[] { "Home", "About Us", "ContactUs", "Lift Accessories", "LiftTypes", "Maintenance" }, titles);
            Assert.IsType<Home>(Shown);
        }

        [Fact]
        public void EachDrawerEntryShowsItsPageAndClosesTheDrawer()
        {
            // One expected heading per menu entry in menu order; Zip pairs them and would stop at
            // the shorter list.
            var headings = new[] { "Home", "About Crestline Motion", "Contact Contoso Elevators", "Lift Accessories", "Lift Types Components", "Basic Details" };

            foreach (var (item, heading) in Main.MenuList.Zip(headings))
            {
                var page = Open(item.Title);

                Assert.IsType(item.TargetType, page);
                // Open sets IsPresented to true before selecting, so false here shows that the
                // selection closed the drawer.
                Assert.False(Main.IsPresented);
                Assert.Contains(heading, Texts(page));
            }
        }

        [Fact]
        public void DrawerFooterButtonsOpenPhoneSmsMailAndWhatsApp()
        {
            foreach (var button in ((Element)Drawer.Footer).Descendants().OfType<ImageButton>())
                button.SendClicked();

            // The WhatsApp link is the same number without its plus sign.
            Assert.Equal(new[]
            {
                "open: tel:+910000000000",
                "open: sms:+910000000000",
                "open: mailto:contact@contoso-elevators.example",
                "open: https://wa.me/910000000000",
            }, Printed);
        }
    }
}
