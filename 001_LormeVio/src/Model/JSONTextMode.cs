/*
 * Two JSON output styles, compact or indented, marked serializable.
 */
using System;

namespace LormeVio.Model
{
    [Serializable]
    public enum JSONTextMode
    {
        Compact,
        Indent
    }
}
