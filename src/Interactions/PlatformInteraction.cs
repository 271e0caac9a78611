namespace Ace.Core.Interactions
{
    public delegate void PlatformInteractionHandlerDelegate(IPlatformInteraction interaction);
}
