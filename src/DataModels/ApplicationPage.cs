namespace EvraDor.DataModels
{
    /// <summary>
    /// The pages the application can show; None is the default of VM_Application.CurrentPage.
    /// </summary>
    public enum ApplicationPage
    {
        None = 0,
        APP,
        APP_Authentication,
        APP_Invoice,
        APP_OrderLinesList_CheckIn_Step_3,
        APP_OrderLinesList_CheckIn_Step_4,
        APP_Sortiment,
        APP_Order,
        APP_Orders,
        APP_Invoices,
        APP_Rewards,
        APP_Support,
        APP_Contacts,
        APP_Undelivered,
        Activation,
        Synchronize,
        SelectCustomer,
        Info,
        Error,
    }

    /// <summary>
    /// What the side menu shows.
    /// </summary>
    public enum SideMenuContent
    {
        Chat,
    }
}
