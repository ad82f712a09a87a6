using System.Runtime.InteropServices;
using System.Security.Policy;

namespace OS_LandaTor_Dalteto
{
    /// <summary>
    /// Sequential layout keeps fields in declaration order so the struct matches the native
    /// structure passed by Windows; reordering or adding fields breaks marshaling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct MINMAXINFO
    {
        /// <summary>
        /// Reserved by Windows; it must stay first to preserve the offsets of the fields that
        /// follow.
        /// </summary>
        public POINT PointReserved;
        /// <summary>
        /// The maximum width and height ofthe window when it is maximized. 
        /// </summary>
        public POINT PointMaxSize;
        /// <summary>
        /// The position of the left edge of the maximized window(x), the position of the top edge of the maximized window (y)
        /// </summary>
        public POINT PointMaxPosition;
        /// <summary>
        /// The minimum tracking width and height of the window.
        /// The user cannot drag the window frame to size the window to a dimension 
        /// that is less than these values.
        /// Both values are set to the width and height of the window in its default maximized size. 
        /// Do NOT use these members to specify the minimum window size when 
        /// it is created;instead, use the lpMinMaxInfo member at(WM_CREATE)
        /// </summary>
        public POINT PointMinTrackSize;
        /// <summary>
        /// The maximum tracking width and height of the window. 
        /// The default maximum tracking size is the size of the primary monitor plus 
        /// the sizes of the displays attached to the virtual display. 
        /// When the user maximizes the window, the position is the upper-left corner of the 
        /// nearest display attached to the virtual display.
        /// </summary>
        public POINT PointMaxTrackSize;
    }

    /// <summary>
    /// Values match the Win32 MonitorFromWindow flags and are passed straight through, so they must
    /// not be renumbered. With DEFAULTTONULL the call returns a null handle when the window is on
    /// no monitor.
    /// </summary>
    public enum MonitorOptions : uint
    {
        MONITOR_DEFAULTTONULL = 0x00000000,
        MONITOR_DEFAULTTOPRIMARY = 0x00000001,
        MONITOR_DEFAULTTONEAREST = 0x00000002
    }
}
