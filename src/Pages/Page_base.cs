/*
 * A generic page base class that gives every derived page a typed ViewModel and fills it at
 * construction. A supplied instance wins; otherwise design mode gets a fresh instance, and at run
 * time Dna.Framework.Service is asked first, with a new instance as fallback.
 */
using OS_LandaTor_Dalteto.ViewModels;
using System.ComponentModel;

namespace EvraDor.Pages
{
    public class Page_base<VM> : Page_base where VM : VM_base, new()
    {
        /// <summary>
        /// Stored untyped in the non-generic base; the cast back to VM assumes only this setter
        /// writes it.
        /// </summary>
        public VM ViewModel { get { return (VM)ViewModelObject; } set { ViewModelObject = value; } }
        const bool bInDesign = true;

        public Page_base()
        {
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel = new();
            }
            else
            {
                // The new() constraint on VM lets the code build a default instance when the
                // service returns null, so ViewModel is never left null.
                ViewModel = Dna.Framework.Service<VM>() ?? new();
            }
        }
        public Page_base(VM specificViewModel = null)
        {
            if (specificViewModel != null)
            {
                ViewModel = specificViewModel;
            }
            else
            {
                if (DesignerProperties.GetIsInDesignMode(this))
                {
                    ViewModel = new();
                }
                else
                {
                    ViewModel = Dna.Framework.Service<VM>() ?? new();
                }
            }
        }
    }
}
