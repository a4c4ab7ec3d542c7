[System.Diagnostics.DebuggerNonUserCodeAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
internal sealed class FallbackResourceAccessor
{
    private static global::System.Resources.ResourceManager resourceMan;
    private static global::System.Globalization.CultureInfo resourceCulture;
    internal FallbackResourceAccessor()
    {
    }
    internal static global::System.Resources.ResourceManager GetFallbackResourceManager()
    {
        if (object.ReferenceEquals(resourceMan, null))
        {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringTable.Get(-1538278664), typeof(FallbackResourceAccessor).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    internal static System.Globalization.CultureInfo GetFallbackCulture()
    {
        return resourceCulture;
    }
    internal static void SetFallbackCulture(System.Globalization.CultureInfo value)
    {
        resourceCulture = value;
    }
    internal static string GetErrorLevelFile()
    {
        return GetFallbackResourceManager().GetString(StringTable.Get(-1538278741), resourceCulture);
    }
    internal static string GetErrorNotRegistered()
    {
        return GetFallbackResourceManager().GetString(StringTable.Get(-1538278727), resourceCulture);
    }
    internal static string GetErrorPressKey()
    {
        return GetFallbackResourceManager().GetString(StringTable.Get(-1538278780), resourceCulture);
    }
    internal static string GetErrorReplayFile()
    {
        return GetFallbackResourceManager().GetString(StringTable.Get(-1538278764), resourceCulture);
    }
    internal static string GetErrorTitle()
    {
        return GetFallbackResourceManager().GetString(StringTable.Get(-1538278556), resourceCulture);
    }
}
