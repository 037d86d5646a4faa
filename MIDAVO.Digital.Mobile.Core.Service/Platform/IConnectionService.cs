/*
 * Reports whether the device is connected, plus connection types, type and bandwidth as strings.
 */
namespace MIDAVO.Digital.Mobile.Core.Service.Platform
{
    public interface IConnectionService
    {
        bool IsConnected { get; }

        string ConnectionTypes { get; }

        string ConnectionType { get; }

        string CurrentBandwidth { get; }
    }
}
