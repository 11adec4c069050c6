using System;
using GarvaVia.ViewModel;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// What the Android screens do with their view models: a page that comes on top runs
    /// ApplyDefaultValue (a main menu then loads its campaign slider, a link page takes its URL);
    /// a page that leaves the top sends its user behaviour (time of access, time on screen).
    /// A dialog covers its page without the page leaving.
    /// </summary>
    public class Screens
    {
        private BaseViewModel _page;
        private BaseViewModel _dialog;
        private DateTime _pageShownAt;
        private DateTime _dialogShownAt;

        public Screens(NavigationService navigator)
        {
            navigator.PageChanged += OnPageChanged;
        }

        private void OnPageChanged(object sender, PageChangedEventArgs e)
        {
            var viewModel = e.ViewModel as BaseViewModel;
            if (_dialog != null)
            {
                _dialog.SendUserBehavior(_dialogShownAt, DateTime.Now - _dialogShownAt);
                _dialog = null;
                if (viewModel == _page && !e.IsDialog)
                {
                    return;
                }
            }
            if (e.IsDialog)
            {
                _dialog = viewModel;
                _dialogShownAt = DateTime.Now;
                _dialog?.ApplyDefaultValue();
                return;
            }
            _page?.SendUserBehavior(_pageShownAt, DateTime.Now - _pageShownAt);
            _page = viewModel;
            _pageShownAt = DateTime.Now;
            if (_page is ExternalLinkViewModel link)
            {
                link.WebUrl = e.Parameter as string;
            }
            _page?.ApplyDefaultValue();
            (_page as StaticMainMenuViewModel)?.LoadCampaignsCommand.Execute(null);
            (_page as DynamicMainMenuViewModel)?.LoadCampaignsCommand.Execute(null);
        }
    }
}
