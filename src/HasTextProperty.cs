/*
 * Sets the attached bool to whether a PasswordBox holds any characters; the sender must be a
 * PasswordBox.
 */
using System.Windows;
using System.Windows.Controls;

namespace EvraDor
{
    public class HasTextProperty : BaseAttachedProperty<HasTextProperty, bool>
    {
      
        public static void SetValue(DependencyObject sender)
        {
            SetValue(sender, ((System.Windows.Controls.PasswordBox)sender).SecurePassword.Length > 0);


        }
    }
}
