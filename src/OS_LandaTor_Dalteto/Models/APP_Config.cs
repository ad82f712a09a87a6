namespace OS_LandaTor_Dalteto.Models
{
    /// <summary>
    /// The hub configuration chosen by GC.Init.
    /// </summary>
    public class APP_Config
    {
        public string HUB_URL { get; set; }
    }
}
