/*
 * Holds NavigateToClient, a single shared RoutedCommand that XAML and code can refer to.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using EvraDor.DI;
using EvraDor.ViewModels;
using EvraDor.WPFViewModels;
using static OS_LandaTor_Dalteto.G.GU;

namespace EvraDor.Views
{
    public static class Commands
    {
        public static RoutedCommand NavigateToClient = new RoutedCommand();
    }
}
