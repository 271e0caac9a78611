/*
 * Declares bulk lifecycle calls over a group of lifetime managers, along with calls that dispose
 * all of them and remove all of them.
 */
using System;

namespace Ace.Core.Lifetime
{
    public interface ILifetimeManagerContainer : IDisposable
    {
        void StartAll();

        void CreateAll();

        void ActivateAll();

        void DeactivateAll();

        void DestroyAll();

        void DisposeAll();

        void RemoveAll();
    }
}
