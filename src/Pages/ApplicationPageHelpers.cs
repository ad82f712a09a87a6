/*
 * Converts between ApplicationPage values and page classes: ToBasePage builds a fresh page for a
 * value, and ToApplicationPage recovers the value from an existing page by its type. The two
 * methods must list the same pairs, otherwise a round trip gives null or None.
 */
using EvraDor.DataModels;
using EvraDor.ViewModels;

namespace EvraDor.Pages
{
    /// <summary>
    /// Maps an ApplicationPage to its page class and back.
    /// </summary>
    public static class ApplicationPageHelpers
    {
        /// <summary>
        /// Builds the page with the given view model; a null or foreign view model falls back to
        /// the service or a new one. Pages without a page class give null.
        /// </summary>
        public static Page_base ToBasePage(this ApplicationPage page, object viewModel = null)
        {
            // A view model of the wrong type is not an error, because the as cast turns it into
            // null before the page constructor sees it.
            switch (page)
            {
                case ApplicationPage.Activation: return new ActivationPage(viewModel as VM_Activation);
                case ApplicationPage.Synchronize: return new Page_Synchronize(viewModel as VM_Synchronize);
                case ApplicationPage.SelectCustomer: return new Page_SelectCustomer(viewModel as VM_SelectCustomer);
                case ApplicationPage.Info: return new Page_Info(viewModel as VM_Info);
                case ApplicationPage.Error: return new Page_Error(viewModel as VM_Error);
                case ApplicationPage.APP: return new Page_APP(viewModel as VM_APP_page);
                case ApplicationPage.APP_Sortiment: return new Page_APP_Sortiment(viewModel as VM_APP_Sortiment);
                case ApplicationPage.APP_Order: return new Page_APP_Order(viewModel as VM_APP_Order);
                case ApplicationPage.APP_Orders: return new Page_APP_Orders(viewModel as VM_APP_Orders);
                case ApplicationPage.APP_Invoices: return new Page_APP_Invoices(viewModel as VM_APP_Invoices);
                case ApplicationPage.APP_Rewards: return new Page_APP_Rewards(viewModel as VM_APP_Rewards);
                case ApplicationPage.APP_Support: return new Page_APP_Support(viewModel as VM_APP_Support);
                case ApplicationPage.APP_Contacts: return new Page_APP_Contacts(viewModel as VM_APP_Contacts);
                case ApplicationPage.APP_Undelivered: return new Page_APP_Undelivered(viewModel as VM_APP_Undelivered);
                // None, APP_Authentication, APP_Invoice and both CheckIn steps end here with null,
                // so callers must check the result.
                default: return null;
            }
        }

        /// <summary>
        /// Type tests run in order and the first match wins, so a page class deriving from another
        /// listed class would map to whichever is tested first.
        /// </summary>
        public static ApplicationPage ToApplicationPage(this Page_base page)
        {
            if (page is ActivationPage) return ApplicationPage.Activation;
            if (page is Page_Synchronize) return ApplicationPage.Synchronize;
            if (page is Page_SelectCustomer) return ApplicationPage.SelectCustomer;
            if (page is Page_Info) return ApplicationPage.Info;
            if (page is Page_Error) return ApplicationPage.Error;
            if (page is Page_APP) return ApplicationPage.APP;
            if (page is Page_APP_Sortiment) return ApplicationPage.APP_Sortiment;
            if (page is Page_APP_Order) return ApplicationPage.APP_Order;
            if (page is Page_APP_Orders) return ApplicationPage.APP_Orders;
            if (page is Page_APP_Invoices) return ApplicationPage.APP_Invoices;
            if (page is Page_APP_Rewards) return ApplicationPage.APP_Rewards;
            if (page is Page_APP_Support) return ApplicationPage.APP_Support;
            if (page is Page_APP_Contacts) return ApplicationPage.APP_Contacts;
            if (page is Page_APP_Undelivered) return ApplicationPage.APP_Undelivered;
            // A null page or any page type not listed falls through to None rather than throwing.
            return ApplicationPage.None;
        }
    }
}
