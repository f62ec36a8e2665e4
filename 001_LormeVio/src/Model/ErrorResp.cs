/*
 * Serializable error body shape: message, error list and error_description.
 */
using System;
using System.Collections.Generic;

namespace LormeVio.Model
{
    [Serializable]
    internal class ErrorResp
    {
        public string message;
        public List<string> errors;
        public string error_description;
    }
}
