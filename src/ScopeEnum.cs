/*
 * Names scopes: None is zero and Inherited is explicitly three, so Custom is one, Widget is two,
 * Page is four and Application is five.
 */
namespace Ace.Core
{
    public enum ScopeEnum
    {
        None = 0, Custom, Widget, Inherited = 3, Page, Application
    }
}
