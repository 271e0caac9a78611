/*
 * Describes a notification with a read-only name, a settable body and a settable type. The
 * attribute on each of these members asks for its name and case to be preserved.
 */
using System;

namespace Ace.Core.Notifications
{
    public interface INotification
    {
        [System.ScriptNameAttribute(PreserveCase = true, PreserveName = true)]
        string Name { get; }

        [System.ScriptNameAttribute(PreserveCase = true, PreserveName = true)]
        object Body { get; set; }

        [System.ScriptNameAttribute(PreserveCase = true, PreserveName = true)]
        string Type { get; set; }

        string ToString();
    }
}
