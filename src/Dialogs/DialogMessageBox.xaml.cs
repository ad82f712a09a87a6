namespace EvraDor.Dialogs
{
    /// <summary>
    /// Interaction logic for DialogMessageBox.xaml
    /// </summary>
    public partial class DialogMessageBox : BaseDialogUserControl
    {
        public DialogMessageBox()
        {
            // Loads the XAML content; this must run before the dialog is shown.
            InitializeComponent();
        }
    }
}
