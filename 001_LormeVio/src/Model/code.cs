/*
 * Serializable pair of public string fields, value and origin.
 */
using System;
using System.Security.Cryptography;

namespace LormeVio.Model
{
    [Serializable]
    internal class Code
    {
        public String value;
        public String origin;
    }
}
