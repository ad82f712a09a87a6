/*
 * Window whose constructor sets Segoe UI after loading its XAML, replacing any FontFamily the XAML
 * gave the window.
 */
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace EvraDor
{
    /// <summary>
    /// Window1.xaml je interakční logika
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
            FontFamily = new FontFamily("Segoe UI");
        }
    }
}
