/*
 * Design-time navigation entry set up for the APP_Sortiment page, with a duotone icon, a name and
 * a tooltip. Instance returns a whole entry, and Instance_Icon returns only the icon of a newly
 * built one.
 */
using EvraDor.DataModels;
using EvraDor.DI;
using OS_LandaTor_Dalteto.G;
using OS_LandaTor_Dalteto.ViewModels;
using System.Windows.Media;
using static OS_LandaTor_Dalteto.G.GE;



namespace EvraDor.ViewModels
{
    public class DVM_NavigationList_Item : VM_NavigationList_Item
    {
        #region "Instance"

        /// <summary>
        /// Design-purpose
        /// </summary>
        public static DVM_NavigationList_Item Instance
        {
            get { return new DVM_NavigationList_Item(); }
        }

        /// <summary>
        /// Design-purpose
        /// </summary>
        public static VM_IconList_Item Instance_Icon
        {
            // Builds a full entry and then discards everything except VM_Icon, so the icon has
            // exactly the settings the constructor gives it.
            get { return new DVM_NavigationList_Item().VM_Icon; }
        }



        /// <summary>
        /// The base constructor runs before this body, so NavigateCommand already exists when these
        /// preview values are assigned.
        /// </summary>
        public DVM_NavigationList_Item()
        {
            TargetPage = ApplicationPage.APP_Sortiment;
            VM_Icon = new VM_IconList_Item()
            {

                IconColor = C.ABO_LightGreen,

                IconColorDuo = Color.FromRgb(0, 0, 0),

                IconEnum = GE.I.Boxes,
                IconFont = enumFontFamilyType.Duotone,
                IconSize = 20,
                IconPadding = 3
            };
            TextName = "Sortiment";
            TextTooltip = "Kompetní dostupný sortiment LandaTor s.r.o. Dalteto";
        }

        #endregion "Instance"
    }
}
