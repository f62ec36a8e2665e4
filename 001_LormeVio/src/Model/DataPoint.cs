/*
 * Serializable named long value; AddDataPoints sends lists of these.
 */
using System;

namespace LormeVio.Model
{
    [Serializable]
    public class DataPoint
    {
        public string name;
        public long value;
    }
}
