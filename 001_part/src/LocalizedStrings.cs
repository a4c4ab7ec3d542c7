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

    internal static string GetAboutButton()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660375), resourceCulture);
    }

    internal static ResourceManager GetResourceManager()
    {
        if (ReferenceEquals(resourceManager, null))
        {
            resourceManager = new ResourceManager(StringLookup.Get(-621660498), typeof(LocalizedStrings).Assembly);
        }
        return resourceManager;
    }

    internal static void SetResourceCulture(CultureInfo value)
    {
        resourceCulture = value;
    }

    internal static string GetAboutLabel()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661375), resourceCulture);
    }

    internal static string GetAppTitle()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661089), resourceCulture);
    }

    internal static string GetBrowseFilter()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661359), resourceCulture);
    }

    internal static string GetCannotCopyFile()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661321), resourceCulture);
    }

    internal static string GetCannotStartGame()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658255), resourceCulture);
    }

    internal static string GetCaptureHint()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659679), resourceCulture);
    }

    internal static string GetChangeLevelButton()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658262), resourceCulture);
    }

    internal static string GetChangeLevelLabel()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659808), resourceCulture);
    }

    internal static string GetCheckFailed()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659973), resourceCulture);
    }

    internal static string GetDllNotFound()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660102), resourceCulture);
    }

    internal static string GetExitButton()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661023), resourceCulture);
    }

    internal static string GetExitLabel()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658280), resourceCulture);
    }

    internal static string GetGuideUrl()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659817), resourceCulture);
    }

    internal static string GetNewVersionAvailable()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660003), resourceCulture);
    }

    internal static string GetNoFileSelected()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658296), resourceCulture);
    }

    internal static string GetNoGroupsFound()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659836), resourceCulture);
    }

    internal static string GetNoNewVersion()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659986), resourceCulture);
    }

    internal static string GetPlayButton()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661487), resourceCulture);
    }

    internal static string GetPlayLabel()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658178), resourceCulture);
    }

    internal static string GetSaveFilter()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661039), resourceCulture);
    }

    internal static string GetSettingsButton()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660405), resourceCulture);
    }

    internal static string GetSettingsLabel()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660295), resourceCulture);
    }

    internal static string GetSingleGroup()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658193), resourceCulture);
    }

    internal static string GetStarterButton()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660363), resourceCulture);
    }

    internal static string GetStarterLabel()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661341), resourceCulture);
    }

    internal static string GetTeamGroup()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661440), resourceCulture);
    }

    internal static string GetTitleColumn()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658213), resourceCulture);
    }

    internal static string GetTypeColumn()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658232), resourceCulture);
    }

    internal static string GetUpdateButton()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621659299), resourceCulture);
    }

    internal static string GetUpdateLabel()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658119), resourceCulture);
    }

    internal static string GetViewLevelsButton()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658134), resourceCulture);
    }

    internal static string GetViewLevelsLabel()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621658149), resourceCulture);
    }

    internal static string GetWebLevelsUrl()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660211), resourceCulture);
    }

    internal static string GetWebsiteUrl()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621661121), resourceCulture);
    }

    internal static string GetWrongFileFormat()
    {
        return GetResourceManager().GetString(StringLookup.Get(-621660229), resourceCulture);
    }
}
