/*
 * Declares a named holder with a settable data object. Because it is marked obsolete with the
 * error flag set to false, using it produces warnings rather than errors.
 */
using System;

namespace Ace.Core.Proxies
{
    [Obsolete("No longer maintained", false)]
    public interface IProxy
    {
        [System.ScriptNameAttribute(PreserveCase = true, PreserveName = true)]
        string ProxyName { get; }

        [System.ScriptNameAttribute(PreserveCase = true, PreserveName = true)]
        object Data { get; set; }
    }
}
