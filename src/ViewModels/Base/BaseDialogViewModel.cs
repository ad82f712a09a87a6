using OS_LandaTor_Dalteto.ViewModels;

namespace EvraDor.ViewModels
{
    /// <summary>
    /// Base of the view models shown in a dialog window.
    /// </summary>
    public class BaseDialogViewModel : VM_base
    {
        private string _Title;
        public string Title { get { return _Title; } set { _Title = value; OnPropertyChanged("Title"); } }
    }
}
