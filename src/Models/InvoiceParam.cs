/*
 * Carries an icon and its color, both set by the constructor; as public fields, changing them
 * raises no property-change notification.
 */
using OS_LandaTor_Dalteto.ViewModels;
using System.Windows.Media;

using OS_LandaTor_Dalteto.G;

namespace EvraDor.Models
{
    public class InvoiceParam : VM_base
    {
        public OS_LandaTor_Dalteto.G.GE.I Icon;

        public Color IconColor;

        public InvoiceParam(OS_LandaTor_Dalteto.G.GE.I _icon, Color _color)
        {
            this.Icon = _icon;
            IconColor = _color;
        }
    }
}
