/*
 * Names the two layout axes: Horizontal is zero and Vertical is one.
 */
namespace Ace.Core
{
    public enum AxisEnum
    {
        Horizontal = 0, Vertical
    }
}
