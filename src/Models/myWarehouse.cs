/*
 * Value type of three public string fields; a default instance holds nulls.
 */
namespace EvraDor.Models
{
	public struct myWarehouse
	{
		public string EXTID;
		public string Kod;
		public string Name;
	}
}
