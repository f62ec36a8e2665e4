using System;

namespace LormeVio.Model
{
    /// <summary>
    /// A partner site the kit signs in through: url is its base, authorize_url its sign-in page.
    /// </summary>
    [Serializable]
    public class Whitelabel
    {
        public string id;
        public string url;
        public string authorize_url;
    }
}
