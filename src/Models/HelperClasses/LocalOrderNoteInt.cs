/*
 * Pairs a transport order, null until set, with a string-to-int map that starts empty.
 */
using System.Collections.Generic;
using LandaTor_Dalteto.G;

namespace EvraDor.Models.HelperClasses
{
    public class LocalOrderNoteInt
    {
        public TransportOrder TransportOrder;
        public Dictionary<string, int> LocalOrder = new Dictionary<string, int>();
    }
}
