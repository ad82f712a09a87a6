/*
 * Hosts application pages in two stacked frames, NewPage and OldPage, so a page switch can animate
 * the outgoing page while the incoming one appears. Setting CurrentPage runs a static callback
 * that reads CurrentPageViewModel, moves the current page into OldPage, and builds the new page in
 * NewPage. The callback flags the old page to animate out and clears it on the UI thread after its
 * slide time. CurrentPageViewModel must be set before CurrentPage, because the callback reads it
 * at that moment.
 */
namespace EvraDor.Controls
{
    using EvraDor.DataModels;
    using EvraDor.Pages;
    using EvraDor.ViewModels;
    using OS_LandaTor_Dalteto.ViewModels;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Xml.Serialization;

    /// <summary>
    /// Interaction logic for PageHost.xaml
    /// </summary>
    public partial class PageHost : UserControl
    {
        #region Properties 

        #region CurrentPage
        public ApplicationPage CurrentPage
        {
            get { return (ApplicationPage)GetValue(CurrentPageProperty); }
            set { SetValue(CurrentPageProperty, value); }
        }
        /// <summary>
        /// Defaults to Activation. CurrentPagePropertyChanged is passed as the coerce callback, not
        /// the change callback, so it runs on every set before the value is stored.
        /// </summary>
        public static readonly DependencyProperty CurrentPageProperty = DependencyProperty.Register("CurrentPage", propertyType: typeof(ApplicationPage), ownerType: typeof(PageHost), typeMetadata: new UIPropertyMetadata(ApplicationPage.Activation, null, CurrentPagePropertyChanged));
        #endregion
        #region CurrentPageViewModel
        public VM_base CurrentPageViewModel
        {
            get { return (VM_base)GetValue(CurrentPageViewModelProperty); }
            set { SetValue(CurrentPageViewModelProperty, value); }
        }
        public static readonly DependencyProperty CurrentPageViewModelProperty = DependencyProperty.Register("CurrentPageViewModel", typeof(VM_base), typeof(PageHost), new UIPropertyMetadata(default));
        #endregion

        #endregion
        #region Constructor 

        /// <summary>Initializes a new instance of the <see cref="PageHost"/> class.</summary>
        public PageHost()
        {
            this.InitializeComponent();

            // In the designer, shows the page that a fresh VM_Application reports, so the layout
            // has something to preview.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                NewPage.Content = new VM_Application().CurrentPage.ToBasePage();
                return;
            }
        }

        #endregion
        #region CurrentPagePropertyChanged

        private static object CurrentPagePropertyChanged(DependencyObject d, object value)
        {
            ApplicationPage page = (ApplicationPage)value;
            object viewModel = d.GetValue(CurrentPageViewModelProperty);

            ContentControl newPageFrame = (d as PageHost).NewPage;
            ContentControl oldPageFrame = (d as PageHost).OldPage;

            // Null when the frame is empty or holds something other than a Page_base.
            Page_base newPage = newPageFrame.Content as Page_base;

            // If the page is already loaded, ignore request
            if (newPage != null && newPage.ToApplicationPage() == page)
            {
                // - and update the 'View model class' in case
                // a new one was passed
                newPage.ViewModelObject = viewModel;
                return value;
            }

            //Content Control
            object oldPage = newPageFrame.Content;

            // The page is detached first because a WPF element can have only one content parent,
            // so it must leave NewPage before it enters OldPage.
            newPageFrame.Content = null; // -------------
            oldPageFrame.Content = oldPage; // OLD PAGE  XX

            // Example: SlideSeconds 0.5 gives a 500 ms delay. The old frame is cleared only if it
            // still holds this page, so an outgoing page placed there by a newer navigation is
            // left alone.
            if (oldPage is Page_base)
            {
                (oldPage as Page_base).ShouldAnimateOut = true;
                // Wait for the animation to finish before clearing out the old page and changing
                Task.Delay((int)((oldPage as Page_base).SlideSeconds * 1000))
                    .ContinueWith(t => Application.Current.Dispatcher.Invoke(() => { if (oldPageFrame.Content == oldPage) oldPageFrame.Content = null; }));
            }
            newPageFrame.Content = page.ToBasePage(viewModel); // ----- NEW PAGE   oo

            // The value is returned unchanged, so coercion never alters what CurrentPage stores.
            return value;
        }

        #endregion
    }
}
