/*
 * Provides a message box dialog view model with a message and an OK button text, and a design-time
 * subclass with sample values. Each setter raises a change notification only when the new value
 * differs from the current one.
 */
using OS_LandaTor_Dalteto.ViewModels;

namespace EvraDor.ViewModels
{
	public class MessageBoxDialogDesignModel : MessageBoxDialogViewModel
	{
		/// <summary>
		/// Creates a new instance on every access instead of caching one.
		/// </summary>
		public static MessageBoxDialogDesignModel Instance =>
			new MessageBoxDialogDesignModel();

		public MessageBoxDialogDesignModel()
		{
			OkText = "OK";
			Message = "Design time messages are fun :)";
		}
	}

	public class MessageBoxDialogViewModel : BaseDialogViewModel
	{
		public string Message
		{
			get => message;
			set
			{
				if (string.Equals(message, value))
					return;

				message = value;

				OnPropertyChanged(nameof(Message));
			}
		}
		private string message;

		public string OkText
		{
			get => okText;
			set
			{
				if (string.Equals(okText, value))
					return;

				okText = value;

				OnPropertyChanged(nameof(OkText));
			}
		}
		private string okText = "OK";
	}
}
