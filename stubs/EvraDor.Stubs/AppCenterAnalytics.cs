// Stands in for Microsoft.AppCenter.Analytics (the Analytics service type passed to AppCenter.Start); it collects and sends nothing.
namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
    }
}
