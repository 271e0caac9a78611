/*
 * Declares a register of mediators keyed by name, with add, retrieve, remove and presence check.
 */
namespace Ace.Core.Mediators
{
    public interface IMediatorRegister
    {
        void RegisterMediator(IMediator mediator);

        IMediator RetrieveMediator(string mediatorName);

        IMediator RemoveMediator(string mediatorName);

        bool HasMediator(string mediatorName);
    }
}
