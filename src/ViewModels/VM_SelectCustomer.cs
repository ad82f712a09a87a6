/*
 * Loads the accounts of non-admin users visible to the activated user into a filterable list, and
 * lets the user pick one before synchronization. The constructor calls ReFill at once, which
 * prepares warehouses, queries the private database and replaces OC_Accounts. That setter also
 * rebuilds OC_AccountsView, the default collection view that the search overrides filter.
 * Selecting an account stores Account_Selected as the application's SelectedUser, then goes to
 * Synchronize when the account has an EIS user id and to the Error page otherwise.
 */
using EvraDor.DataModels;
using EvraDor.DI;
using EvraDor.Models;
using EvraDor.Synchronizator.Classes;
using OS_LandaTor_Dalteto;
using OS_LandaTor_Dalteto.Synchronizator.Classes;
using OS_LandaTor_Dalteto.ViewModels;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;

namespace EvraDor.ViewModels
{
    public class VM_SelectCustomer : VM_Datagrid_base
    {
        public VM_SelectCustomer()
        {
            var designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            // ReFill runs before the command is created; a load error is shown in a message box
            // and is not thrown out of the constructor.
            ReFill();
            SelectUserCommand = new RelayCommand(async () => await _SelectUserCommand());
        }
        private bool selectionIsRunning;

        public bool SelectionIsRunning
        {
            get { return selectionIsRunning; }
            set
            {
                if (selectionIsRunning == value) return;

                selectionIsRunning = value;
                OnPropertyChanged("SelectionIsRunning");
            }
        }
        public async Task _SelectUserCommand()
        {
            await RunCommandAsync(() => SelectionIsRunning, async () =>
            {

                // SelectedUser is assigned even when the check below rejects it, so a null or
                // id-less account still replaces any earlier selection.
                DI.DI.VM_APP.SelectedUser = Account_Selected;
                // A null selection, a null id and an empty id all reach the else branch: "" gives
                // Length 0, and null gives a null int? whose comparison with 0 is false.
                if (DI.DI.VM_APP.SelectedUser?.EXTID_eis_user?.Length > 0)
                {
                    DI.DI.VM_APP.GoToPage(DataModels.ApplicationPage.Synchronize, null);
                }
                else
                {
                    // App_Error is set before navigating so the Error page has a message for this
                    // case.
                    DI.DI.VM_APP.App_Error = "Uživatel nevybrán";
                    DI.DI.VM_APP.GoToPage(DataModels.ApplicationPage.Error, null);
                }
            });
        }

        private ICommand selectUserCommand;

        public ICommand SelectUserCommand
        {
            get { return selectUserCommand; }
            set
            {
                if (object.Equals(selectUserCommand, value)) return;
                selectUserCommand = value;
                OnPropertyChanged("SelectUserCommand");
            }
        }
        private OSApp_Account account_Selected;

        public OSApp_Account Account_Selected
        {
            get { return account_Selected; }
            set
            {
                if (object.Equals(account_Selected, value)) return;
                account_Selected = value;
                OnPropertyChanged("Account_Selected");
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<OSApp_Account> _OC_Accounts;

        public System.Collections.ObjectModel.ObservableCollection<OSApp_Account> OC_Accounts
        {
            get
            {
                return _OC_Accounts;
            }
            // Only ReFill assigns this. The setter has no equality check, so each assignment
            // fetches the new collection's default view, and any filter set on the old view is
            // left behind.
            private set
            {
                _OC_Accounts = value;
                OC_AccountsView = CollectionViewSource.GetDefaultView(value);
                OnPropertyChanged("OC_AccountsView");
            }
        }


        public void ReFill()
        {
            try
            {

                // Warehouse preparation runs before the query; an exception here is also caught
                // and shown below.
                DI.DI.VM_APP.PRE_Init_APP_Warehouses();
                // The rows are narrowed by the activated user's rights and the admin area; a null
                // ActivatedUser throws here and is reported like any other error.
                var res = DB.getNonAdminUsers(SE.DBType.PRIVATE_DATA, DI.DI.VM_APP.ActivatedUser.USER_Prava, DI.DI.VM_APP.AdminOblast);
                System.Collections.ObjectModel.ObservableCollection<OSApp_Account> oc_in = new System.Collections.ObjectModel.ObservableCollection<OSApp_Account>();
                foreach (System.Data.DataRow v in res.Rows)
                {

                    // Direct casts fail on DBNull or a mismatched column type; any failure leaves
                    // OC_Accounts unchanged, and the catch shows its message.
                    OSApp_Account acc = new OSApp_Account
                    {
                        EXTID_eis_customer = (string)v["itcnOdb_ExtIdCust"],
                        EXTID_eis_user = (string)v["itcnUser_ExtIdUser"],
                        CUSTOMER_Nazev = (string)v["itcnOdb_Nazev"],
                        USER_Jmeno = (string)v["itcnKont_Jmeno"],
                        ID_eis_warehouse = (int)v["id_warehouse"],
                    };
                    oc_in.Add(acc);
                }
                // The collection is published only after every row converted, so a partly filled
                // list never replaces the current one.
                OC_Accounts = oc_in;
            }
            catch (Exception ex)
            {
                // On any failure OC_Accounts keeps its previous value, which is still null if the
                // constructor's first load fails.
                DI.DI.UI.ShowMessage(new MessageBoxDialogViewModel { Message = ex.Message });
            }
        }
        private ICollectionView oc_AccountsView;

        public ICollectionView OC_AccountsView
        {
            get { return oc_AccountsView; }
            private set
            {
                if (object.Equals(oc_AccountsView, value)) return;
                oc_AccountsView = value;
                OnPropertyChanged("OC_AccountsView");
            }
        }

        /// <summary>
        /// A non-null Fulltext filters by customer name or user name, ignoring case; null clears
        /// the filter. Nothing happens while the view is null because the load failed.
        /// </summary>
        protected override Task _Search_Execute()
        {
            if (object.Equals(OC_AccountsView, null)) return Task.CompletedTask;
            if (!object.Equals(Fulltext, null))
            {
                OC_AccountsView.Filter = item =>
                {
                    // The lambda reads Fulltext when the view evaluates each item, and assigning
                    // Filter makes the view re-evaluate all items; an item matches if either name
                    // contains the text.
                    return ((OSApp_Account)item).CUSTOMER_Nazev.ComplexContains(Fulltext, StringComparison.CurrentCultureIgnoreCase) ||
                    ((OSApp_Account)item).USER_Jmeno.ComplexContains(Fulltext, StringComparison.CurrentCultureIgnoreCase);
                };
            }
            else
                OC_AccountsView.Filter = null;
            return Task.CompletedTask;
        }

        protected override Task _Search_Reset()
        {
            if (object.Equals(OC_AccountsView, null)) return Task.CompletedTask;
            // Only the filter is cleared here; Fulltext itself is not touched by this override.
            OC_AccountsView.Filter = null;
            return Task.CompletedTask;
        }
    }
}
