/*
 * Wraps the DataPoint list as the body AddDataPoints sends.
 */
using System;
using System.Collections.Generic;

namespace LormeVio.Model
{
    [Serializable]
    internal class DataPointModel
    {
        public List<DataPoint> dataPoints;
    }
}
