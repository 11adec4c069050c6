using System;
using GarvaVia.Interface;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// Hands the URL to the host, which shows it.
    /// </summary>
    public class Browser : IBrowser
    {
        public event Action<string> Opened;

        public void Open(string url)
        {
            Opened?.Invoke(url);
        }
    }
}
