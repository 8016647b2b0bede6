/*
 * Creates the application and sets its main page to a new MainPage.
 */
using Xamarin.Forms;

namespace TestApp
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            MainPage = new MainPage();
        }
    }
}
