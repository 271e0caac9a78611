/*
 * Declares a disposable broker that accepts an interaction relay and can be initialised.
 */
using System;
using Ace.Core.Interactions;

namespace Ace.Core.Services
{
    public interface IBroker : IDisposable, IInteractionObservable
    {
        void Initialise();
    }
}
