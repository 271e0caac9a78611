/*
 * Declares a node of a state tree with a key, a parent, child nodes by key, a main writable
 * context, widget states by identifier and a list of context keys. The parent has no setter here,
 * so it is changed through SetParentNode, while the removable flag can be set directly.
 */
using System.Collections.Generic;
using Ace.Core.Context;

namespace Ace.Core.State
{
    public interface IStateNode
    {
        string Key { get; }

        IStateNode Parent { get; }

        bool IsRemovable { get; set; }

        Dictionary<string, IStateNode> ChildNodes { get; }

        IWritableContext MainContext { get; }

        Dictionary<string, object> WidgetStates { get; }

        List<string> Contexts { get; }

        void SetWidgetStates(Dictionary<string, object> widgetStates);
        void AddWidgetState(string widgetId, object state);
        void OwnContext(string contextKey);

        void SetParentNode(IStateNode parent);
    }
}
