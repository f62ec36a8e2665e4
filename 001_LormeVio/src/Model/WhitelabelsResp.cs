using System;
using System.Collections.Generic;
using UnityEngine;

namespace LormeVio.Model
{
    /// <summary>
    /// The whitelabels call answers a bare JSON array, which JsonUtility cannot read, so it is wrapped in an object first.
    /// </summary>
    [Serializable]
    internal class WhitelabelsResp
    {
        public List<Whitelabel> whitelabels;

        internal static List<Whitelabel> ToWhitelabels(string rawJson)
        {
            return JsonUtility.FromJson<WhitelabelsResp>("{\"whitelabels\":" + rawJson + "}").whitelabels;
        }
    }
}
