/*
 * Keeps HasTextProperty in step with a PasswordBox's contents while the attached value is true.
 */
using System.Windows;
using System.Windows.Controls;

namespace EvraDor
{
    public class MonitorPasswordProperty : BaseAttachedProperty<MonitorPasswordProperty, bool>
    { 
        public override void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;

            if (passwordBox == null)
            {
                return;
            }

            // The handler is removed first so it is never attached twice; when the value turns
            // false it stays removed.
            passwordBox.PasswordChanged -= PasswordBox_PasswordChanged;

            if ((bool)e.NewValue)
            {
                // Sets HasText once right away, so a box that already has text is marked before
                // any change.
                HasTextProperty.SetValue(passwordBox);
                passwordBox.PasswordChanged += PasswordBox_PasswordChanged;
            }
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)

        {
            HasTextProperty.SetValue((System.Windows.Controls.PasswordBox)sender);
        }
    }
}
