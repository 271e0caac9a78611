/*
 * Names lifetime operations, with None as the zero default, followed by Create and Activate.
 */
namespace Ace.Core.Lifetime
{
    public enum LifetimeManagerOperationEnum
    {
        None = 0, Create, Activate
    }
}
