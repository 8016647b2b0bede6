using System;
using System.IO;
using System.Linq;
using PhoneStandIn;
using Xamarin.Forms;
using Xunit;

namespace TestApp.Tests
{
    // Xamarin.Forms keeps static state (the platform, Application.Current), so these tests run one at a time.
    [CollectionDefinition("Phone", DisableParallelization = true)]
    public class PhoneCollection { }

    /// <summary>Starts the app on the stand-in phone, as the example does, and records what the phone prints.</summary>
    [Collection("Phone")]
    public abstract class PhoneScreen
    {
        readonly StringWriter printed = new StringWriter();

        protected PhoneScreen()
        {
            Phone.Init();
            Console.SetOut(TextWriter.Synchronized(printed));
            App = new App();
            Phone.LoadApplication(App);
        }

        protected App App { get; }

        protected MainPage Main => (MainPage)App.MainPage;

        protected ListView Drawer => Main.FindByName<ListView>("navigationDrawerList");

        protected Page Shown => ((NavigationPage)Main.Detail).CurrentPage;

        protected string[] Printed => printed.ToString().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>Taps the drawer entry with this title, and returns the page then shown.</summary>
        protected Page Open(string title)
        {
            Main.IsPresented = true;
            Drawer.SelectedItem = Main.MenuList.Single(item => item.Title == title);
            return Shown;
        }

        protected static string[] Texts(Element page) =>
            page.Descendants().OfType<Label>().Select(label => label.FormattedText?.ToString() ?? label.Text).ToArray();
    }
}
