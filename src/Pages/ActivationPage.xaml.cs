/*
 * Code-behind for the activation page: one constructor relies on the base class's parameterless
 * constructor, and the other passes a given VM_Activation to the base constructor.
 */
using System.Windows;
using System.Windows.Controls;
using EvraDor.L;
using EvraDor.ViewModels;
using OS_LandaTor_Dalteto.G;
using OS_LandaTor_Dalteto.Synchronizator.Classes;

namespace EvraDor.Pages {
	public partial class ActivationPage : Page_base<VM_Activation> {
		public ActivationPage() {
			InitializeComponent();
		}
		public ActivationPage(VM_Activation specificViewModel) : base(specificViewModel) {
			InitializeComponent();
		}
	}
}
