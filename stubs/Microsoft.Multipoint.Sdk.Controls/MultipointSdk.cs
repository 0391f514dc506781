// Stand-in for the MultiPoint mouse SDK: a plain device layer, not a rebuilt SDK. It lists the
// computer's own mouse as device 0, the teacher's; no further mouse arrives or leaves.
using System;
using System.Collections.Generic;
using System.Windows;

namespace Microsoft.Multipoint.Sdk
{
    public class MultipointSdk
    {
        private MultipointSdk()
        {
        }

        public static MultipointSdk Instance { get; } = new MultipointSdk();

        public List<DeviceInfo> MouseDeviceList { get; } = new List<DeviceInfo>();

#pragma warning disable CS0067 // the stand-in has no device that arrives or is removed
        public event EventHandler<DeviceNotifyEventArgs> DeviceArrivalEvent;
        public event EventHandler<DeviceNotifyEventArgs> DeviceRemoveCompleteEvent;
#pragma warning restore CS0067

        public void Initialize(Window window)
        {
            MouseDeviceList.Add(new DeviceInfo(0));
        }

        public void Dispose()
        {
            MouseDeviceList.Clear();
        }
    }

    public class DeviceNotifyEventArgs : EventArgs
    {
        public DeviceNotifyEventArgs(DeviceInfo deviceInfo)
        {
            DeviceInfo = deviceInfo;
        }

        public DeviceInfo DeviceInfo { get; }
    }
}
