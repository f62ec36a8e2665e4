/*
 * Named Serializable subclass of Dictionary mapping string keys to string values.
 */
using System;
using System.Collections.Generic;

namespace LormeVio.Model
{
    [Serializable]
    public class StringStringDictionary : Dictionary<string, string>
    {
    }
}
