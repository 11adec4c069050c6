using System;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// The page now on top: its key, view model and the parameter it was opened with.
    /// </summary>
    public class PageChangedEventArgs : EventArgs
    {
        public string Key { get; }
        public object ViewModel { get; }
        public object Parameter { get; }
        public bool IsDialog { get; }

        public PageChangedEventArgs(string key, object viewModel, object parameter, bool isDialog)
        {
            Key = key;
            ViewModel = viewModel;
            Parameter = parameter;
            IsDialog = isDialog;
        }
    }
}
