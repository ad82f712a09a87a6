/*
 * Holds a window's layout values as properties that raise change notification: minimum size 800 by
 * 500 and a title bar height of 42 by default.
 */
using OS_LandaTor_Dalteto.ViewModels;
using System.Windows;

namespace EvraDor.ViewModels
{
    /// <summary>
    /// The view model of a window: its minimum size and title bar height.
    /// </summary>
    public class WindowViewModel : VM_base
    {
        /// <summary>
        /// Set once by the constructor and kept protected so that derived view models can act on
        /// their own window.
        /// </summary>
        protected Window mWindow;

        private double _WindowMinimumWidth = 800;
        public double WindowMinimumWidth { get { return _WindowMinimumWidth; } set { _WindowMinimumWidth = value; OnPropertyChanged("WindowMinimumWidth"); } }

        private double _WindowMinimumHeight = 500;
        public double WindowMinimumHeight { get { return _WindowMinimumHeight; } set { _WindowMinimumHeight = value; OnPropertyChanged("WindowMinimumHeight"); } }

        private int _TitleHeight = 42;
        public int TitleHeight { get { return _TitleHeight; } set { _TitleHeight = value; OnPropertyChanged("TitleHeight"); } }

        public WindowViewModel(Window window)
        {
            mWindow = window;
        }
    }
}
