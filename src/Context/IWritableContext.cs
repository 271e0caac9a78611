/*
 * Extends a context with updates applied either from a change dictionary or from an update
 * manager.
 */
using System.Collections.Generic;

namespace Ace.Core.Context
{
    public interface IWritableContext : IContext
    {
        void Update(Dictionary<string, object> changes);

        void UpdateByManager(IContextUpdateManager manager);
    }
}
