/*
 * Profile fields that LoadUser stores and GetUser reads back.
 */
using System;

namespace LormeVio.Model
{
    [Serializable]
    public class User
    {
        public string id;
        public string username;
        public string email;
        public string language;
    }
}
