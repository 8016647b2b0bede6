/*
 * Builds the contact page from its compiled XAML and binds it to a new ContactViewModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TestApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactUs : ContentPage
    {
        public ContactUs()
        {
            InitializeComponent();
            // Each page instance gets its own view model, so no state is shared between pages.
            BindingContext = new ContactViewModel();
        }
    }
}
