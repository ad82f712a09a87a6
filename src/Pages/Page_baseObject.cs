using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace EvraDor.Pages
{
    /// <summary>
    /// The base of every page: holds the view model as the DataContext and fades in when loaded
    /// and out when it is replaced.
    /// </summary>
    public class Page_base : UserControl
    {
        private object mViewModel;

        public object ViewModelObject
        {
            get { return mViewModel; }
            set
            {
                // No view model passed: the page keeps its own.
                if (value == null || mViewModel == value)
                    return;
                mViewModel = value;
                DataContext = mViewModel;
            }
        }

        public float SlideSeconds { get; set; } = 0.4f;

        private bool mShouldAnimateOut;
        public bool ShouldAnimateOut
        {
            get { return mShouldAnimateOut; }
            set
            {
                mShouldAnimateOut = value;
                if (value)
                    Fade(1, 0);
            }
        }

        public Page_base()
        {
            Loaded += (s, e) => { if (!ShouldAnimateOut) Fade(0, 1); };
        }

        private void Fade(double from, double to)
        {
            BeginAnimation(OpacityProperty, new DoubleAnimation(from, to, TimeSpan.FromSeconds(SlideSeconds)));
        }
    }
}
