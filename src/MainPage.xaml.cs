using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TestApp
{
    public partial class MainPage : MasterDetailPage
    {
        public List<TestApp.MenuItems.MasterPageItem> MenuList { get; set; }
        public MainPage()
        {
            InitializeComponent();

            // The menu footer's contact buttons bind their commands through this context, so
            // replacing it disconnects those buttons.
            BindingContext = new TestApp.Views.ContactViewModel();

            MenuList = new List<TestApp.MenuItems.MasterPageItem>();
            MenuList.Add(new TestApp.MenuItems.MasterPageItem() { Title = "Home", TargetType = typeof(TestApp.Views.Home) });
            MenuList.Add(new TestApp.MenuItems.MasterPageItem() { Title = "About Us", TargetType = typeof(TestApp.Views.About) });
            MenuList.Add(new TestApp.MenuItems.MasterPageItem() { Title = "ContactUs", TargetType = typeof(TestApp.Views.ContactUs) });
            MenuList.Add(new TestApp.MenuItems.MasterPageItem() { Title = "Lift Accessories", TargetType = typeof(TestApp.Views.LiftAccessories) });
            MenuList.Add(new TestApp.MenuItems.MasterPageItem() { Title = "LiftTypes", TargetType = typeof(TestApp.Views.LiftTypes) });
            MenuList.Add(new TestApp.MenuItems.MasterPageItem() { Title = "Maintenance", TargetType = typeof(TestApp.Views.Maintenance) });
            navigationDrawerList.ItemsSource = MenuList;

            // Replaces the Detail declared in XAML, so the placeholder page with its button is
            // never shown after construction.
            Detail = new NavigationPage((Page)Activator.CreateInstance(typeof(TestApp.Views.Home)));


        }

        private void OnMenuItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // A null selection would throw here, since the selected item is cast and dereferenced
            // without a check.
            TestApp.MenuItems.MasterPageItem item = (TestApp.MenuItems.MasterPageItem)e.SelectedItem;
            Type page = item.TargetType;
            // Each selection builds a new page and navigation stack, so earlier page state is
            // discarded.
            Detail = new NavigationPage((Page)Activator.CreateInstance(page));
            // Closes the drawer once the new page is in place.
            IsPresented = false;
        }


        private async void Button_Clicked_1(object sender, EventArgs e)
        {


            await Navigation.PushModalAsync(new Views.Home());

        }


    }
}
