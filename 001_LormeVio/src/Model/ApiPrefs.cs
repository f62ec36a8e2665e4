using System;

namespace LormeVio.Model
{
    /// <summary>
    /// The kit's settings, read with XmlSerializer from the BrimeLiaApiPrefs resource.
    /// </summary>
    [Serializable]
    public class ApiPrefs
    {
        public string whitelabelId;
        public string clientId;
        public bool autoLogin;
        public string accessKey;
    }
}
