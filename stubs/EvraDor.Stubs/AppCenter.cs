// Stands in for Microsoft.AppCenter (AppCenter.Start); the service is retired and this stand-in sends nothing.
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        /// <summary>
        /// Accepts the app secret and service types and starts nothing: no data leaves the machine.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}
