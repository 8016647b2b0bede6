// Starts TestApp on the stand-in phone and prints what is on screen. With arguments, it first taps
// the drawer entry named by the first one, types the others into that page's fields in order, and
// taps its button.
using System;
using System.Linq;
using PhoneStandIn;
using TestApp;
using Xamarin.Forms;

Phone.Init();
var app = new App();
Phone.LoadApplication(app);

var main = (MainPage)app.MainPage;
Page Shown() => ((NavigationPage)main.Detail).CurrentPage;
Console.WriteLine("Menu:");
foreach (var item in main.MenuList)
    Console.WriteLine("  " + item.Title);
if (args.Length > 0)
{
    main.FindByName<ListView>("navigationDrawerList").SelectedItem = main.MenuList.Single(item => item.Title == args[0]);
    var fields = Shown().Descendants().OfType<Entry>().ToArray();
    for (var i = 1; i < args.Length; i++)
        fields[i - 1].Text = args[i];
    Shown().Descendants().OfType<Button>().FirstOrDefault()?.SendClicked();
}
Console.WriteLine("Page: " + Shown().GetType().Name);
foreach (var label in Shown().Descendants().OfType<Label>())
    Console.WriteLine("  " + label.Text);
