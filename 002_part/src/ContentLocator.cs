using System.Resources;

internal static class ContentLocator
{
    public static ResourceManager bgw()
    {
        return new ResourceManager("GameContent", typeof(ContentLocator).Assembly);
    }
}
