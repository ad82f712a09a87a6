/*
 * Describes a product by name plus four sequences, one of ints and three of strings, all null
 * until assigned.
 */
using System.Collections.Generic;

namespace EvraDor.Models
{
    class OSAPP_MasterProduct
    {
        public string Name { get; set; }
        public IEnumerable<int> Mesice { get; set; }
        public IEnumerable<string> Plodiny { get; set; }
        public IEnumerable<string> Indikace { get; set; }
        public IEnumerable<string>	TypAplikace { get; set; }
    }
}
