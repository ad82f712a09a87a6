/*
 * Holds a named value that can be observed. Both setters raise PropertyChanged only when the value
 * really changes: Name is compared as an ordinal string and Value with object.Equals, so assigning
 * an equal value triggers no refresh. Only the constructor can set Name.
 */
using System;
using System.ComponentModel;

namespace EvraDor.Synchronizator.Classes {
	public class GenericProperty : INotifyPropertyChanged {
		private string name;
		private object value;

		public GenericProperty(string name, object value) {
			this.Name = name;
			this.Value = value;
		}

		public string Name {
			get { return this.name; }
			private set {
				if (!string.Equals(this.name, value, StringComparison.Ordinal)) {
					this.name = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs("Name"));
				}
			}
		}

		public object Value {
			get { return this.value; }
			set {
				if (!object.Equals(this.value, value)) {
					this.value = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
			var handler = this.PropertyChanged;
			if (handler != null) {
				handler(this, eventArgs);
			}
		}
	}
}
