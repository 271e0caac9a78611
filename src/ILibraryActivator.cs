/*
 * Declares a library entry point that takes a container and can be initialised.
 */
namespace Ace.Core
{
    public interface ILibraryActivator
    {
        void SetContainer(Ace.Container.IContainer container);

        void Initialise();
    }
}
