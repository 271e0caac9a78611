/*
 * Declares an empty marker interface, with no members to implement.
 */
namespace Ace.Core.Services
{
    public interface IServiceState
    {
    }
}
