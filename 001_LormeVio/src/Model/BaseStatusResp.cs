using System;

namespace LormeVio.Model
{
    /// <summary>
    /// Body of the payment and data-point calls; status "success" means the service did what was asked.
    /// </summary>
    [Serializable]
    internal class BaseStatusResp
    {
        internal const string SuccessStatus = "success";

        public string status;
        public string message;
    }
}
