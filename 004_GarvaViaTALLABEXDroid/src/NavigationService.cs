using System;
using System.Collections.Generic;
using CommonServiceLocator;
using GalaSoft.MvvmLight;
using GarvaVia.Navigator;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// The page stack. A key opens the view model type configured for it (from the container), or
    /// the view model handed as the parameter. Each change of the top page raises PageChanged;
    /// a dialog is a page on the stack too.
    /// </summary>
    public class NavigationService : IBBLNavigationService
    {
        private class Page
        {
            public string Key;
            public object ViewModel;
            public object Parameter;
            public bool IsDialog;
            public Action AfterDialog;
        }

        // Keys match in any case: campaign links name their page in lower case ("storedetail", "bonus").
        private readonly Dictionary<string, Type> _viewModelTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        private readonly List<Page> _stack = new List<Page>();

        public event EventHandler<PageChangedEventArgs> PageChanged;

        /// <summary>
        /// URLs handed to another app (phone, mail, browser).
        /// </summary>
        public event Action<string> ExternalAppOpened;

        private Page Top { get { return _stack.Count > 0 ? _stack[_stack.Count - 1] : null; } }

        public string CurrentPageKey { get { return Top?.Key; } }

        public object CurrentViewModel { get { return Top?.ViewModel; } }

        public void Configure(string pageKey, Type viewModelType)
        {
            _viewModelTypes[pageKey] = viewModelType;
        }

        public bool ContainsKey(string key)
        {
            return _viewModelTypes.ContainsKey(key);
        }

        public void NavigateTo(string pageKey)
        {
            NavigateTo(pageKey, null);
        }

        public void NavigateTo(string pageKey, object parameter)
        {
            Open(pageKey, parameter, false, null);
        }

        public void ClearAndNavigateTo(string pageKey)
        {
            ClearAndNavigateTo(pageKey, null);
        }

        public void ClearAndNavigateTo(string pageKey, object parameter)
        {
            _stack.Clear();
            Open(pageKey, parameter, false, null);
        }

        /// <summary>
        /// The first page stays: going back from it would close the app.
        /// </summary>
        public void GoBack()
        {
            if (_stack.Count > 1)
            {
                _stack.RemoveAt(_stack.Count - 1);
                Raise(Top);
            }
        }

        /// <summary>
        /// Pops the pages above the last one with pageKey; opens it afresh when it is not on the stack.
        /// </summary>
        public void BackTo(string pageKey)
        {
            int index = _stack.FindLastIndex(p => p.Key == pageKey);
            if (index < 0)
            {
                ClearAndNavigateTo(pageKey);
                return;
            }
            _stack.RemoveRange(index + 1, _stack.Count - index - 1);
            Raise(Top);
        }

        public void OpenExternalApp(string url)
        {
            ExternalAppOpened?.Invoke(url);
        }

        public void OpenDialog(string pageKey, Action afterFinishedDialog)
        {
            OpenDialog(pageKey, null, afterFinishedDialog);
        }

        public void OpenDialog(string pageKey, object parameter, Action afterFinishedDialog)
        {
            Open(pageKey, parameter, true, afterFinishedDialog);
        }

        public void DismissDialog()
        {
            var dialog = Top;
            _stack.RemoveAt(_stack.Count - 1);
            Raise(Top);
            dialog.AfterDialog?.Invoke();
        }

        private void Open(string pageKey, object parameter, bool isDialog, Action afterDialog)
        {
            var page = new Page
            {
                Key = pageKey,
                Parameter = parameter,
                IsDialog = isDialog,
                AfterDialog = afterDialog,
                ViewModel = parameter as ViewModelBase ?? ServiceLocator.Current.GetInstance(_viewModelTypes[pageKey])
            };
            _stack.Add(page);
            Raise(page);
        }

        private void Raise(Page page)
        {
            PageChanged?.Invoke(this, new PageChangedEventArgs(page.Key, page.ViewModel, page.Parameter, page.IsDialog));
        }
    }
}
