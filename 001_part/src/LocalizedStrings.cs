using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
internal sealed class LocalizedStrings
{
    // Fields
    private static ResourceManager resourceManager;
    private static CultureInfo resourceCulture;

    // Methods
    internal LocalizedStrings()
    {
    }

    internal static CultureInfo GetResourceCulture()
    {
        return resourceCulture;
    }

    internal static string LocalizedText01()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660375), resourceCulture);
    }

    internal static ResourceManager GetResourceManager()
    {
        if (ReferenceEquals(resourceManager, null))
        {
            ResourceManager manager = new ResourceManager(StringLookup.Get(-621660498), typeof(LocalizedStrings).Assembly);
            resourceManager = manager;
        }
        return resourceManager;
    }

    internal static void SetResourceCulture(CultureInfo value)
    {
        resourceCulture = value;
    }

    internal static string LocalizedText02()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661375), resourceCulture);
    }

    internal static string LocalizedText03()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661089), resourceCulture);
    }

    internal static string LocalizedText04()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661359), resourceCulture);
    }

    internal static string LocalizedText05()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661321), resourceCulture);
    }

    internal static string LocalizedText06()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658255), resourceCulture);
    }

    internal static string LocalizedText07()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659679), resourceCulture);
    }

    internal static string LocalizedText08()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658262), resourceCulture);
    }

    internal static string LocalizedText09()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659808), resourceCulture);
    }

    internal static string LocalizedText10()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659973), resourceCulture);
    }

    internal static string LocalizedText11()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660102), resourceCulture);
    }

    internal static string LocalizedText12()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661023), resourceCulture);
    }

    internal static string LocalizedText13()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658280), resourceCulture);
    }

    internal static string LocalizedText14()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659817), resourceCulture);
    }

    internal static string LocalizedText15()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660003), resourceCulture);
    }

    internal static string LocalizedText16()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658296), resourceCulture);
    }

    internal static string LocalizedText17()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659836), resourceCulture);
    }

    internal static string LocalizedText18()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659986), resourceCulture);
    }

    internal static string LocalizedText19()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661487), resourceCulture);
    }

    internal static string LocalizedText20()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658178), resourceCulture);
    }

    internal static string LocalizedText21()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661039), resourceCulture);
    }

    internal static string LocalizedText22()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660405), resourceCulture);
    }

    internal static string LocalizedText23()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660295), resourceCulture);
    }

    internal static string LocalizedText24()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658193), resourceCulture);
    }

    internal static string LocalizedText25()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660363), resourceCulture);
    }

    internal static string LocalizedText26()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661341), resourceCulture);
    }

    internal static string LocalizedText27()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661440), resourceCulture);
    }

    internal static string LocalizedText28()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658213), resourceCulture);
    }

    internal static string LocalizedText29()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658232), resourceCulture);
    }

    internal static string LocalizedText30()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659299), resourceCulture);
    }

    internal static string LocalizedText31()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658119), resourceCulture);
    }

    internal static string LocalizedText32()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658134), resourceCulture);
    }

    internal static string LocalizedText33()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658149), resourceCulture);
    }

    internal static string LocalizedText34()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660211), resourceCulture);
    }

    internal static string LocalizedText35()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661121), resourceCulture);
    }

    internal static string LocalizedText36()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660229), resourceCulture);
    }
}
