// Stand-in for the phone platform (Android or iOS), which can't be had here: it plays the part
// of Forms.Init and LoadApplication, draws nothing, and shows what a phone would show (alerts and
// opened links) by printing it.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneStandIn
{
    public class Phone : IPlatformServices, ISystemResourcesProvider
    {
        static Phone device;

        /// <summary>Installs the stand-in as Forms.Init would; an app can be created after this.</summary>
        public static void Init()
        {
            if (device != null)
                return;
            device = new Phone();
            Device.PlatformServices = device;
            DependencyService.Register<ISystemResourcesProvider, Phone>();
            MessagingCenter.Subscribe<Page, AlertArguments>(device, Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine($"alert: {alert.Title}: {alert.Message} [{alert.Cancel}]");
                // Taps the alert's one button, its cancel button.
                alert.SetResult(false);
            });
        }

        /// <summary>Shows the app as a platform's LoadApplication does: every element on screen is live.</summary>
        public static void LoadApplication(Application application)
        {
            foreach (var element in application.Descendants())
                Enable(element);
            application.DescendantAdded += (sender, e) => Enable(e.Element);
        }

        static void Enable(Element element)
        {
            if (element is VisualElement visual)
                visual.IsPlatformEnabled = true;
        }

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

        public string RuntimePlatform => "PhoneStandIn";

        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new StillTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Large: return 20;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        public void OpenUriAction(Uri uri) => Console.WriteLine("open: " + uri.AbsoluteUri);

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();

        class StillTicker : Ticker
        {
            protected override void EnableTimer() { }

            protected override void DisableTimer() { }
        }
    }
}
