/*
 * View model for dialog windows built on WindowViewModel. It sets smaller minimum sizes and a
 * title height, and adds a Title string and a Content control that raise change notifications.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using EvraDor.ViewModels;

namespace EvraDor.WPFViewModels
{
    #region Summary

    /// Easily create windows that needs to display other controls like a dialog.

    #endregion
    public class DialogWindowViewModel : WindowViewModel
    {
        /// <summary>
        /// These values are set after the base constructor runs, so they replace whatever
        /// WindowViewModel set for them.
        /// </summary>
        public DialogWindowViewModel(Window window) : base(window)
        {
            WindowMinimumWidth = 250;
            WindowMinimumHeight = 100;
            TitleHeight = 30;
        }

        private string _Title;
        public string Title
        {
            get { return _Title; }
            set
            {
                // Ordinal comparison skips the notification when the title text is unchanged,
                // including null replaced by null.
                if (string.Equals(_Title, value, StringComparison.Ordinal)) return;
                _Title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        private Control _Content;
        public Control Content
        {
            get { return _Content; }
            set
            {
                // Control does not override Equals, so this is a reference check, and assigning
                // the same control again raises no event.
                if (Equals(_Content, value)) return;
                _Content = value;
                OnPropertyChanged(nameof(Content));
            }
        }
    }
}
