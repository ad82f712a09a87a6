/*
 * Window docking states, numbered 0 (Undocked) to 7 (BottomRight).
 */
namespace OS_LandaTor_Dalteto
{
    public enum WindowDockPosition
    {
        Undocked,
        Left,
        Right,
        TopBottom,

        TopLeft,
        TopRight,

        BottomLeft,
        BottomRight
    }
}
