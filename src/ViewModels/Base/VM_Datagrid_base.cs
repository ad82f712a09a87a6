/*
 * Gives full-text search pages a Fulltext box and two commands bound to it; each command only
 * calls a virtual method, which does nothing until a page overrides _Search_Execute or
 * _Search_Reset.
 */
using System.Threading.Tasks;
using System.Windows.Input;

namespace OS_LandaTor_Dalteto.ViewModels
{
    /// <summary>
    /// Base of the pages with a full-text box: Search_Execute and Search_Reset call the overrides.
    /// </summary>
    public class VM_Datagrid_base : VM_base
    {
        private string _Fulltext = "";
        public string Fulltext { get { return _Fulltext; } set { _Fulltext = value; OnPropertyChanged("Fulltext"); } }

        public ICommand Search_Execute { get; set; }
        public ICommand Search_Reset { get; set; }

        public VM_Datagrid_base()
        {
            Search_Execute = new RelayCommand(async () => await _Search_Execute());
            // Fulltext is cleared before the override runs, so an override that reloads data
            // already sees the empty text.
            Search_Reset = new RelayCommand(async () => { Fulltext = ""; await _Search_Reset(); });
        }

        protected virtual Task _Search_Execute() { return Task.CompletedTask; }
        protected virtual Task _Search_Reset() { return Task.CompletedTask; }
    }
}
