/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TestApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LiftTypes : ContentPage
    {
        public LiftTypes()
        {
            // Builds the page's XAML content; named elements stay null until then.
            InitializeComponent();
        }
    }
}
