/*
 * Session tokens: access_token is sent as Bearer, refresh_token feeds RefreshToken.
 */
using System;

namespace LormeVio.Model
{
    [Serializable]
    public class Token
    {
        public string access_token;
        public string refresh_token;
    }
}
