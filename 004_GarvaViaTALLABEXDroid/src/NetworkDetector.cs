namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// Wi-Fi is on unless set off (Keen sends its events on Wi-Fi only).
    /// </summary>
    public class NetworkDetector : INetworkDetector
    {
        public bool IsWifiConnected { get; set; } = true;
    }
}
