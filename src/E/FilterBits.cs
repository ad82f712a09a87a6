/*
 * Named positions 0 to 39 plus NoN as 99999, with no Flags attribute and no power-of-two values,
 * so members are indexes rather than combinable masks.
 */
namespace EvraDor.E
{
    public enum FilterBits
    {
        B00, B01, B02, B03, B04, B05, B06,
        B07_tisk, B08_chemicky, B09, B10, 
        B11_vkosiku, B12_skladem,        
        B13_USE_Leden,
        B14_USE_Unor,
        B15_USE_Brezen,
        B16_USE_Duben,
        B17_USE_Kveten,
        B18_USE_Cerven,
        B19_USE_Cervenec,
        B20_USE_Srpen,
        B21_USE_Zari,
        B22_USE_Rijen,
        B23_USE_Listopad,
        B24_USE_Prosinec,
        B25_Pouziti_01,
        B26_Pouziti_02,
        B27_Pouziti_03,
        B28_Pouziti_04,
        B29_Pouziti_05,
        B30_Pouziti_06,
        B31_Pouziti_07,
        B32_Pouziti_08,
        B33_Pouziti_09,
        B34_Pouziti_10,
        B35_Pouziti_01,
        B36_Pouziti_02,
        B37_Pouziti_03,
        B38_Pouziti_04,
        B39_Pouziti_05,
        /// <summary>
        /// 99999 lies far outside 0 to 39, so it never matches a real position.
        /// </summary>
        NoN = 99999
    }
}
