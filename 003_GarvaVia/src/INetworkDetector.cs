/*
 * Contract with one read-only flag telling whether Wi-Fi is connected.
 */
namespace GarvaVia
{
    public interface INetworkDetector
    {
        bool IsWifiConnected { get; }
    }
}
