// Stand-in for WPF's PresentationFramework, which Mono lacks: the one member that
// DropClientManager reads.
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows
{
    public static class SystemParameters
    {
        /// <summary>
        /// The primary screen's width in device-independent units (1/96 inch): pixels * 96 / dpi.
        /// </summary>
        public static double PrimaryScreenWidth
        {
            get
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    return Screen.PrimaryScreen.Bounds.Width * 96.0 / g.DpiX;
                }
            }
        }
    }
}
