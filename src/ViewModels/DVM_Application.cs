/*
 * Supplies a sample application view model whose current page starts at APP_Order.
 */
using EvraDor.DataModels;

namespace EvraDor.ViewModels
{
	public class DVM_Application : VM_Application
	{
		public static DVM_Application Instance
		{
			get { return new DVM_Application(); }
		}

		public DVM_Application()
		{
			CurrentPage = ApplicationPage.APP_Order;
		}
	}
}
