/*
 * Builds a master-detail shell whose drawer lists six entries, each pairing a title with a page
 * type. Choosing an entry creates a fresh instance of that type and shows it as the detail page,
 * replacing the previous one. The home page is the detail page at start, and a button can also
 * push a separate home page modally.
 */
using System;
using System.Collections.Generic;
using TestApp.MenuItems;
using TestApp.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TestApp
{
    public partial class MainPage : MasterDetailPage
    {
        public List<MasterPageItem> MenuList { get; set; }
        public MainPage()
        {
            InitializeComponent();

            BindingContext = new ContactViewModel();

            MenuList = new List<MasterPageItem>();
            MenuList.Add(new MasterPageItem() { Title = "Home", TargetType = typeof(Home) });
            MenuList.Add(new MasterPageItem() { Title = "About Us", TargetType = typeof(About) });
            MenuList.Add(new MasterPageItem() { Title = "ContactUs", TargetType = typeof(ContactUs) });
            MenuList.Add(new MasterPageItem() { Title = "Lift Accessories", TargetType = typeof(LiftAccessories) });
            MenuList.Add(new MasterPageItem() { Title = "LiftTypes", TargetType = typeof(LiftTypes) });
            MenuList.Add(new MasterPageItem() { Title = "Maintenance", TargetType = typeof(Maintenance) });
            navigationDrawerList.ItemsSource = MenuList;

            // Starts on Home so the detail area has a page before any menu item is chosen.
            Detail = new NavigationPage((Page)Activator.CreateInstance(typeof(Home)));


        }

        private void OnMenuItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            MasterPageItem item = (MasterPageItem)e.SelectedItem;
            Type page = item.TargetType;
            // CreateInstance needs a public parameterless constructor, and the cast throws if the
            // type is not a Page.
            Detail = new NavigationPage((Page)Activator.CreateInstance(page));
            // Hides the drawer so the new detail page is visible.
            IsPresented = false;
        }


        private async void Button_Clicked_1(object sender, EventArgs e)
        {


            await Navigation.PushModalAsync(new Home());

        }


    }
}
