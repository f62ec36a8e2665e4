/*
 * Serializable body holding a single string in its token field.
 */
using System;

namespace LormeVio.Model
{
    [Serializable]
    internal class JwtTokenResp
    {
        public string token;
    }
}
