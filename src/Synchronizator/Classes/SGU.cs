/*
 * Static helpers for converting date text with a null placeholder, formatting a short duration
 * text, and turning a DataTable into GenericObject rows with one GenericProperty per column.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace EvraDor.Synchronizator.Classes {
	public static class SGU {
		/// <summary>
		/// Example: with _NullDateTime "0000-00-00", that input becomes "", parses to the default
		/// DateTime and returns _newNullDateTime; any other date is formatted with _format.
		/// </summary>
		public static string formatDateTimeFromEvidio2Custom(String _datetime, String _NullDateTime, String _newNullDateTime, String _format) {
			if (_datetime == _NullDateTime) {
				_datetime = "";
			}

			DateTime dt = parseDateTime(_datetime);
			if (dt == new DateTime()) {
				_datetime = _newNullDateTime;
			} else {
				_datetime = string.Format(_format, dt);
			}

			return _datetime;
		}

		public static DateTime parseDateTime(String _datetime) {
			if (_datetime == "" || _datetime == "0000-00-00 00:00:00" || _datetime == "0000-00-00") {
				return new DateTime();
			} else {
				return DateTime.Parse(_datetime);
			}
		}

		public static string TimeSpanToString(TimeSpan ts) {
			// Example: 200 s gives "3+ minut", 45 s gives "45 sekund", and 10 s or less is shown
			// in milliseconds.
			if (ts.TotalMinutes > 3) {
				return (((int)ts.TotalMinutes).ToString() + "+ minut");
			} else if (ts.TotalSeconds > 10) {
				return ((int)ts.TotalSeconds).ToString() + " sekund";
			} else {
				return ((int)ts.TotalMilliseconds).ToString() + " ms";
			}
		}

		public static ObservableCollection<GenericObject> Convert(DataTable toConvert) {
			ObservableCollection<GenericObject> result = new ObservableCollection<GenericObject>();
			foreach (DataRow row in toConvert.Rows) {
				GenericObject obj = new GenericObject();
				foreach (DataColumn column in toConvert.Columns) {
					obj.Properties.Add(new GenericProperty(column.ColumnName, row[column]));
				}
				result.Add(obj);
			}

			return result;
		}
	}
}
