using System;
using System.Runtime.InteropServices;

namespace EvraDor.Synchronizator.Classes
{
	/// <summary>
	/// The identity of this computer, from what stays the same across runs.
	/// </summary>
	public static class PcId {
		public static string allIds() {
			return "MACHINE:" + Environment.MachineName
				+ "|CPU:" + Environment.ProcessorCount.ToString()
				+ "|ARCH:" + RuntimeInformation.OSArchitecture.ToString()
				+ "|OS:" + Environment.OSVersion.Platform.ToString();
		}
	}
}
