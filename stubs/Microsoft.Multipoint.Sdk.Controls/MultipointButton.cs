// Stand-in for the MultiPoint mouse SDK: its controls, as plain WPF controls. A click on a
// MultipointButton comes from the computer's own mouse, device 0.
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Multipoint.Sdk.Controls
{
    public class MultipointButton : Button
    {
        public static readonly RoutedEvent MultipointClickEvent = EventManager.RegisterRoutedEvent(
            "MultipointClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MultipointButton));

        public event RoutedEventHandler MultipointClick
        {
            add { AddHandler(MultipointClickEvent, value); }
            remove { RemoveHandler(MultipointClickEvent, value); }
        }

        protected override void OnClick()
        {
            base.OnClick();
            RaiseEvent(new MultipointMouseEventArgs(MultipointClickEvent, this, MultipointSdk.Instance.MouseDeviceList[0]));
        }
    }

    public class MultipointTextBox : TextBox
    {
    }
}
