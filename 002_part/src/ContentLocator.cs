using System.Resources;

internal static class ContentLocator
{
    public static ResourceManager GetResourceManager()
    {
        return new ResourceManager("GameContent", typeof(ContentLocator).Assembly);
    }
}
