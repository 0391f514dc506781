// Stand-in for the MultiPoint mouse SDK: a device and its cursor keep what they are given; no
// cursor is drawn.
using System.Drawing;

namespace Microsoft.Multipoint.Sdk
{
    public class DeviceInfo
    {
        public DeviceInfo(int id)
        {
            Id = id;
        }

        // 0 is the teacher's mouse.
        public int Id { get; }

        public DeviceVisual DeviceVisual { get; } = new DeviceVisual();
    }

    public class DeviceVisual
    {
        public Bitmap CursorBitmap { get; set; }

        public bool Visible { get; set; } = true;

        public bool DisableMouse { get; set; }

        public System.Windows.Point Position { get; private set; }

        public void SetPosition(int x, int y)
        {
            Position = new System.Windows.Point(x, y);
        }
    }
}
