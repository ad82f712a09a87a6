/*
 * Picks the application configuration. Init stores a new APP_Config in the static Config property
 * with the hub URL for the given ConfigType, and each debug type gets the same URL as its plain
 * counterpart. Init returns true for the six listed types. It throws NotImplementedException for
 * any other value and leaves Config unchanged.
 */
using System;
using static OS_LandaTor_Dalteto.G.GE;

namespace OS_LandaTor_Dalteto.G
{
    public static class GC
    {
        public static Models.APP_Config Config { get; set; }
        /// <summary>
        /// App setup calls this with Devel before starting the hub; each call replaces Config.
        /// </summary>
        public static bool Init(ConfigType  _configType)
        {
            switch (_configType)
            {
                case ConfigType.Live:

                    Config = new Models.APP_Config
                    {
                        HUB_URL = "https://app03.hub.example/v1"

                    };

                    break;
                case ConfigType.Test:
                    Config = new Models.APP_Config
                    {
                        HUB_URL = "http://localhost:52070/chat",
                    };
                    break;
                case ConfigType.Devel:
                    Config = new Models.APP_Config
                    {
                        HUB_URL = "http://localhost:64590/v1"
                    };
                    break;
                case ConfigType.Live_debug:

                    Config = new Models.APP_Config
                    {
                        HUB_URL = "https://app03.hub.example/v1"

                    };

                    break;
                case ConfigType.Test_debug:
                    Config = new Models.APP_Config
                    {
                        HUB_URL = "http://localhost:52070/chat"
                    };
                    break;
                case ConfigType.Devel_debug:
                    Config = new Models.APP_Config
                    {
                        HUB_URL = "http://localhost:64590/v1" 
                    };
                    break;
                default:
                    throw new NotImplementedException();
            }

            return true;

        }
    }
}
