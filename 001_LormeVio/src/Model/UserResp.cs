/*
 * Serializable body wrapping a single User in its user field.
 */
using System;

namespace LormeVio.Model
{
    [Serializable]
    internal class UserResp
    {
        public User user;
    }
}
