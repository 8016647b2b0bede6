// Starts TestApp on the stand-in phone and prints what is on screen.
using System;
using System.Linq;
using PhoneStandIn;
using TestApp;
using Xamarin.Forms;

Phone.Init();
var app = new App();
Phone.LoadApplication(app);

var main = (MainPage)app.MainPage;
Console.WriteLine("Menu:");
foreach (var item in main.MenuList)
    Console.WriteLine("  " + item.Title);
var page = ((NavigationPage)main.Detail).CurrentPage;
Console.WriteLine("Page: " + page.GetType().Name);
foreach (var label in page.Descendants().OfType<Label>())
    Console.WriteLine("  " + label.Text);
