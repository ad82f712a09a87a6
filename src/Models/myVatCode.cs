/*
 * Value type pairing a VatType with an EXTID and a decimal procentoDPH.
 */
using EvraDor.E;

namespace EvraDor.Models
{
	public struct myVatCode
	{
		public VatType VatType;
		public string EXTID;
		public decimal procentoDPH;
	}
}
