using System.Runtime.InteropServices;

namespace OS_LandaTor_Dalteto
{
    /// <summary>
    /// The Win32 POINT structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int X;
        public int Y;
    }
}
