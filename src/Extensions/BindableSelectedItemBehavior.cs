/*
 * Makes a WPF TreeView's selection available for binding. Once attached, the behavior copies each
 * new selection from the tree's SelectedItemChanged event into the SelectedItem dependency
 * property. Writing that property from a binding selects something in the tree only when the value
 * is itself a TreeViewItem. OnAttached subscribes the handler and OnDetaching removes it, so
 * updates flow only while the behavior is attached.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace EvraDor.Extensions
{
    public class BindableSelectedItemBehavior : Behavior<TreeView>
    {
        #region SelectedItem Property

        /// <summary>    
        /// SelectedItem Dependency Property    
        /// </summary>    
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(BindableSelectedItemBehavior), new UIPropertyMetadata(null, new PropertyChangedCallback(OnSelectedItemChanged)));

        /// <summary>    
        /// Gets or sets the SelectedItem property. This dependency property     
        /// holds the item selected in the tree view.    
        /// </summary>  
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        private static void OnSelectedItemChanged(
       DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // A tree filled through ItemsSource reports data objects rather than containers, so
            // for those the as-cast gives null and the tree's selection is left unchanged.
            TreeViewItem item = e.NewValue as TreeViewItem;
            if (item != null)
            {
                item.SetValue(TreeViewItem.IsSelectedProperty, true);
            }
        }

        #endregion

        #region Overrides

        protected override void OnAttached()
        {
            base.OnAttached();

            //add the event handler    
            AssociatedObject.SelectedItemChanged += OnTreeViewSelectedItemChanged;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            //remove the event handler    
            if (this.AssociatedObject != null)
            {
                AssociatedObject.SelectedItemChanged -= OnTreeViewSelectedItemChanged;
            }
        }

        #endregion

        private void OnTreeViewSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Writing the property also runs OnSelectedItemChanged, which sets IsSelected again on
            // the same item when that item is a TreeViewItem.
            SelectedItem = e.NewValue;
        }
    }
}
