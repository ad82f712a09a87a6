// Stands in for Microsoft.AppCenter.Crashes (the Crashes service type passed to AppCenter.Start); it collects and sends nothing.
namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
    }
}
