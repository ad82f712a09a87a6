/*
 * View model for one navigation entry: icon, text, font, target page, and a command that switches
 * pages. IsSelected is computed from DI.DI.VM_APP.CurrentPage and TargetPage, and it refreshes
 * only when TargetPage changes or when SelectionChanged is called. The command hands its work to
 * RunCommandAsync together with GoToIsRunning, and it skips navigation while certain pages are
 * open.
 */
using EvraDor.DataModels;
using EvraDor.DI;

using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;
using static OS_LandaTor_Dalteto.G.GE;
using OS_LandaTor_Dalteto.ViewModels;

namespace EvraDor.ViewModels
{
    public class VM_NavigationList_Item : VM_base
    {
        #region Properties

        private VM_IconList_Item _VM_Icon;
        public VM_IconList_Item VM_Icon
        {
            get { return _VM_Icon; }
            set
            {
                if (object.Equals(_VM_Icon, value)) return;
                _VM_Icon = value;
                OnPropertyChanged(nameof(VM_Icon));
            }
        }

        private string _TextName;
        public string TextName
        {
            get { return _TextName; }
            set
            {
                // string.Equals compares the characters of both strings and treats two nulls as
                // equal, so reassigning identical text raises no notification.
                if (string.Equals(_TextName, value)) return;
                _TextName = value;
                OnPropertyChanged(nameof(TextName));
            }
        }

        private string _TextTooltip;
        public string TextTooltip
        {
            get { return _TextTooltip; }
            set
            {
                if (string.Equals(_TextTooltip, value)) return;
                _TextTooltip = value;
                OnPropertyChanged(nameof(TextTooltip));
            }
        }

        /// <summary>
        /// Cílová aplikační stránka, kterou položka nabízí
        /// </summary>
        /// <remarks>Bere se v úvahu při reloadu menu</remarks>
        private ApplicationPage _TargetPage;
        public ApplicationPage TargetPage
        {
            get { return _TargetPage; }
            set
            {
                // IsSelected depends on TargetPage, so its notification is raised here as well.
                // Otherwise a bound selection state would keep showing the old page.
                if (_TargetPage == value) return;
                _TargetPage = value;
                OnPropertyChanged(nameof(IsSelected));
                OnPropertyChanged(nameof(TargetPage));
            }
        }

        /// <summary>
        /// Získá použitý font textu
        /// </summary>
        private OS_LandaTor_Dalteto.G.GE.Landator_FontFamilyType _TextFont;
        public OS_LandaTor_Dalteto.G.GE.Landator_FontFamilyType TextFont
        {
            get { return _TextFont; }
            set
            {
                if (_TextFont == value) return;
                _TextFont = value;
                OnPropertyChanged(nameof(TextFont));
            }
        }

        /// <summary>
        /// Získá, že se jedná o aktuální stránku
        /// </summary>
        public bool IsSelected => DI.DI.VM_APP.CurrentPage == TargetPage;


        /// <summary>
        /// Aktualizuje vizuál
        /// </summary>
        public void SelectionChanged()
        {
            // IsSelected has no backing field, and a change of CurrentPage cannot notify it by
            // itself. Whatever changes the page must call this on each entry for the highlight to
            // move.
            OnPropertyChanged(nameof(IsSelected));
        }

        private enumFontFamilyType _IconFont;
        /// <summary>
        /// Font pro zobrazení ikony
        /// </summary>
        public enumFontFamilyType IconFont
        {
            get { return _IconFont; }
            set
            {
                if (_IconFont == value) return;
                _IconFont = value;
                OnPropertyChanged(nameof(IconFont));
            }
        }

        private ICommand _NavigateCommand;
        /// <summary>
        /// Commandt pro navigaci mezi jednotlinými stránkami
        /// </summary>
        public ICommand NavigateCommand
        {
            get { return _NavigateCommand; }
            set
            {
                if (object.Equals(_NavigateCommand, value)) return;
                _NavigateCommand = value;
                OnPropertyChanged(nameof(NavigateCommand));
            }
        }
        #endregion

        public VM_NavigationList_Item()
        {
            // One RelayCommand is created per entry, and it wraps the async _GoToCommand in a
            // lambda.
            NavigateCommand = new RelayCommand(async () => await _GoToCommand());
        }


        /// <summary>
        /// Passed to RunCommandAsync as the flag for this command, and it raises PropertyChanged
        /// whenever its value flips.
        /// </summary>
        private bool _GoToIsRunning;
        public bool GoToIsRunning
        {
            get { return _GoToIsRunning; }
            set
            {
                if (_GoToIsRunning == value) return;
                _GoToIsRunning = value;
                OnPropertyChanged(nameof(GoToIsRunning));
            }
        }
        public async Task _GoToCommand()
        {
            //Nesmí se přepínat
            await RunCommandAsync(() => GoToIsRunning, async () =>
            {
                // The page checked is the one currently open, not TargetPage. On any listed page,
                // a click on any entry does nothing.
                switch (DI.DI.VM_APP.CurrentPage)
                {
                    // For example, while APP_Invoice is open, clicking an entry that targets
                    // APP_Order returns here without navigating.
                    case ApplicationPage.None:
                    case ApplicationPage.APP_Authentication:
                    case ApplicationPage.APP_Invoice:
                    case ApplicationPage.APP_OrderLinesList_CheckIn_Step_3:
                    case ApplicationPage.APP_OrderLinesList_CheckIn_Step_4:
                    case ApplicationPage.APP:
                        return;

                    default:
                        break;
                }

                // Reached from every page not listed above. It navigates even when TargetPage
                // equals the current page.
                DI.DI.VM_APP.GoToPage(TargetPage);
                // After navigating to APP_Order, setFilter is also called on DI.DI.VM_ORD. For any
                // other target, only GoToPage runs.
                if (TargetPage == ApplicationPage.APP_Order) DI.DI.VM_ORD.setFilter();

            });
        }

        public void OpenCustomer()
        {

        }

    }


}
