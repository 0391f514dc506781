// Stand-in for the MultiPoint mouse SDK: a routed event that tells which mouse raised it.
using System.Windows;

namespace Microsoft.Multipoint.Sdk
{
    public class MultipointMouseEventArgs : RoutedEventArgs
    {
        public MultipointMouseEventArgs(RoutedEvent routedEvent, object source, DeviceInfo deviceInfo)
            : base(routedEvent, source)
        {
            DeviceInfo = deviceInfo;
        }

        public DeviceInfo DeviceInfo { get; }
    }
}
