/*
 * Holds a set of GenericProperty items in an observable collection. The constructor adds the given
 * properties in their order, and the collection object is never replaced.
 */
using System.Collections.ObjectModel;

namespace EvraDor.Synchronizator.Classes {
	public class GenericObject {
		private readonly ObservableCollection<GenericProperty> properties = new ObservableCollection<GenericProperty>();

		public GenericObject(params GenericProperty[] properties) {
			foreach (var property in properties) {
				Properties.Add(property);
			}
		}

		public ObservableCollection<GenericProperty> Properties {
			get { return properties; }
		}
	}
}
