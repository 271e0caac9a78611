/*
 * Maps notification names to factory or collector types, and lets the performer for a name be
 * checked for or removed.
 */
using System;

namespace Ace.Core.Fabrication
{
    public interface IFabricationRegister
    {
        void RegisterFactory(string notificationName, Type type);

        void RegisterCollector(string notificationName, Type type);

        void RemovePerformer(string notificationName);

        bool HasPerformer(string notificationName);
    }
}
