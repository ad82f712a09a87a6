/*
 * Declares an empty view model that derives from VM_base and adds no members.
 */
using OS_LandaTor_Dalteto.ViewModels;

namespace EvraDor.ViewModels
{
	public class CustomerSelectViewModel : VM_base
	{

	}
}
