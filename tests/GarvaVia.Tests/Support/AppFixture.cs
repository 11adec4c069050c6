using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using GarvaVia.TALLABEX.Droid;
using GarvaVia.ViewModel;
using Xunit;

namespace GarvaVia.Tests.Support
{
    /// <summary>
    /// The tests that start the app share one app: the 003 core is global state.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    /// <summary>
    /// The replacement server, then App.Init&lt;DroidApp&gt;() once, on a fresh data folder. Tests drive
    /// the app as examples/Host does: on the looper (the UI thread), through the navigation service.
    /// Dialogs are recorded and answered with DialogAnswer; sign-in uses UserName and Password.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public ServerFixture Server { get; } = new ServerFixture();
        public MainLooper Looper { get; } = new MainLooper();
        public DroidApp App { get; private set; }
        public List<string> Dialogs { get; } = new List<string>();
        public int DialogAnswer { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        public NavigationService Navigator { get { return App.Navigator; } }

        /// <summary>
        /// The view model of the page on top.
        /// </summary>
        public object Page { get { return Navigator.CurrentViewModel; } }

        public AppFixture()
        {
            DroidApp.DataFolder = Path.Combine(Path.GetTempPath(), "garvavia-app-" + Guid.NewGuid().ToString("N"));
            Run(() =>
            {
                App = GarvaVia.App.Init<DroidApp>();
                App.Dialogs.Answer = (title, message, buttons) =>
                {
                    Dialogs.Add(title + ": " + message);
                    return DialogAnswer;
                };
                App.Login.Credentials = () => (UserName, Password);
            });
        }

        /// <summary>
        /// Runs action on the UI thread, then the work it started, until the app is idle.
        /// </summary>
        public void Run(Action action)
        {
            Looper.Run(action);
        }

        /// <summary>
        /// Opens the launcher page (Splash) with a cleared history: a new start over the same data.
        /// </summary>
        public void Start()
        {
            Run(() => Navigator.ClearAndNavigateTo(ViewModelLocator.SplashKey));
        }

        /// <summary>
        /// A new start as a guest: no member, Is3 user or token stored.
        /// </summary>
        public void StartAsGuest()
        {
            Run(() => { GarvaVia.App.Instance.User = null; GarvaVia.App.Instance.Is3User = null; GarvaVia.App.Instance.Is3IdToken = null; });
            Start();
        }

        /// <summary>
        /// From a guest start, taps the login button and signs in at the sign-in screen as UserName and
        /// Password; the login goes on after the tokens come (a task no one awaits), so this waits until
        /// pageKey is on top.
        /// </summary>
        public void SignIn(string userName, string password, string pageKey = ViewModelLocator.MainMenuForMemberKey)
        {
            StartAsGuest();
            UserName = userName;
            Password = password;
            Run(() => ((MainMenuForGuestViewModel)Page).LoginButtonClickCommand.Execute(null));
            Assert.True(WaitFor(() => Navigator.CurrentPageKey == pageKey), "on " + Navigator.CurrentPageKey);
        }

        /// <summary>
        /// Keeps the looper running until condition holds, for work no one awaits; at most 10 s.
        /// </summary>
        public bool WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(10))
                {
                    return false;
                }
                Run(() => { });
            }
            return true;
        }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(DroidApp.DataFolder, true);
        }
    }
}
