/*
 * A view-model class that adds no members of its own to those it inherits from VM_base.
 */
using OS_LandaTor_Dalteto.ViewModels;

namespace EvraDor.Models
{
    public class FilterParam : VM_base
    {
        public FilterParam()
        {}
    }
}
