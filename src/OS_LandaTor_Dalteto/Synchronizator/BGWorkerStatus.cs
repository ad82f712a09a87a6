using System;
using System.Collections.Generic;

namespace OS_LandaTor_Dalteto.Synchronizator
{
    /// <summary>
    /// The progress a background synchronisation reports.
    /// </summary>
    public class BGWorkerStatus
    {
    }

    /// <summary>
    /// The arguments of a background synchronisation: the filters keyed by table name.
    /// </summary>
    public class BGWorkerStatusParam
    {
        public Dictionary<String, Param> DBFilters = new Dictionary<String, Param>();
    }
}
