[System.Diagnostics.DebuggerNonUserCodeAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
internal sealed class ResourceAccessor
{
    private static global::System.Resources.ResourceManager resourceMan;
    private static global::System.Globalization.CultureInfo resourceCulture;
    internal ResourceAccessor()
    {
    }
    internal static global::System.Resources.ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(resourceMan, null))
        {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringTable.Get(-1538284163), typeof(ResourceAccessor).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    internal static global::System.Globalization.CultureInfo GetCulture()
    {
        return resourceCulture;
    }
    internal static void SetCulture(global::System.Globalization.CultureInfo value)
    {
        resourceCulture = value;
    }
    internal static string GetResourceText01()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284246), resourceCulture);
    }
    internal static string GetResourceText02()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284256), resourceCulture);
    }
    internal static string GetResourceText03()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284233), resourceCulture);
    }
    internal static string GetResourceText04()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284278), resourceCulture);
    }
    internal static string GetResourceText05()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284287), resourceCulture);
    }
    internal static string GetResourceText06()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284049), resourceCulture);
    }
    internal static string GetResourceText07()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284042), resourceCulture);
    }
    internal static string GetResourceText08()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284093), resourceCulture);
    }
    internal static string GetResourceText09()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284079), resourceCulture);
    }
    internal static string GetResourceText10()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284102), resourceCulture);
    }
    internal static string GetResourceText11()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284154), resourceCulture);
    }
    internal static string GetResourceText12()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284140), resourceCulture);
    }
    internal static string GetResourceText13()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283927), resourceCulture);
    }
    internal static string GetResourceText14()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283912), resourceCulture);
    }
    internal static string GetResourceText15()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283961), resourceCulture);
    }
    internal static string GetResourceText16()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283949), resourceCulture);
    }
    internal static string GetResourceText17()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283993), resourceCulture);
    }
    internal static string GetResourceText18()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283975), resourceCulture);
    }
    internal static string GetResourceText19()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284022), resourceCulture);
    }
    internal static string GetResourceText20()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284001), resourceCulture);
    }
    internal static string GetResourceText21()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538284014), resourceCulture);
    }
    internal static string GetResourceText22()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283800), resourceCulture);
    }
    internal static string GetResourceText23()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283780), resourceCulture);
    }
    internal static string GetResourceText24()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283825), resourceCulture);
    }
    internal static string GetResourceText25()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283840), resourceCulture);
    }
    internal static string GetResourceText26()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283822), resourceCulture);
    }
    internal static string GetResourceText27()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283866), resourceCulture);
    }
    internal static string GetResourceText28()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283848), resourceCulture);
    }
    internal static string GetResourceText29()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283897), resourceCulture);
    }
    internal static string GetResourceText30()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283878), resourceCulture);
    }
    internal static string GetResourceText31()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283887), resourceCulture);
    }
    internal static string GetResourceText32()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283678), resourceCulture);
    }
    internal static string GetResourceText33()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283701), resourceCulture);
    }
    internal static string GetResourceText34()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283696), resourceCulture);
    }
    internal static string GetResourceText35()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283743), resourceCulture);
    }
    internal static string GetResourceText36()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283724), resourceCulture);
    }
    internal static string GetResourceText37()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283770), resourceCulture);
    }
    internal static string GetResourceText38()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283756), resourceCulture);
    }
    internal static string GetResourceText39()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283548), resourceCulture);
    }
    internal static string GetResourceText40()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283534), resourceCulture);
    }
    internal static string GetResourceText41()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283553), resourceCulture);
    }
    internal static string GetResourceText42()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283608), resourceCulture);
    }
    internal static string GetResourceText43()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283599), resourceCulture);
    }
    internal static string GetResourceText44()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283647), resourceCulture);
    }
    internal static string GetResourceText45()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538283632), resourceCulture);
    }
    internal static string GetResourceText46()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279298), resourceCulture);
    }
    internal static string GetResourceText47()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279312), resourceCulture);
    }
    internal static string GetResourceText48()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279355), resourceCulture);
    }
    internal static string GetResourceText49()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279336), resourceCulture);
    }
    internal static string GetResourceText50()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279385), resourceCulture);
    }
    internal static string GetResourceText51()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279370), resourceCulture);
    }
    internal static string GetResourceText52()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279423), resourceCulture);
    }
    internal static string GetResourceText53()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279408), resourceCulture);
    }
    internal static string GetResourceText54()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279197), resourceCulture);
    }
    internal static string GetResourceText55()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279219), resourceCulture);
    }
    internal static string GetResourceText56()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279203), resourceCulture);
    }
    internal static string GetResourceText57()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279249), resourceCulture);
    }
    internal static string GetResourceText58()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279263), resourceCulture);
    }
    internal static string GetResourceText59()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279281), resourceCulture);
    }
    internal static string GetResourceText60()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279265), resourceCulture);
    }
    internal static string GetResourceText61()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279062), resourceCulture);
    }
    internal static string GetResourceText62()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279043), resourceCulture);
    }
    internal static string GetResourceText63()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279053), resourceCulture);
    }
    internal static string GetResourceText64()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279102), resourceCulture);
    }
    internal static string GetResourceText65()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279081), resourceCulture);
    }
    internal static string GetResourceText66()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279125), resourceCulture);
    }
    internal static string GetResourceText67()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279106), resourceCulture);
    }
    internal static string GetResourceText68()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279118), resourceCulture);
    }
    internal static string GetResourceText69()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279168), resourceCulture);
    }
    internal static string GetResourceText70()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279151), resourceCulture);
    }
    internal static string GetResourceText71()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278939), resourceCulture);
    }
    internal static string GetResourceText72()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278924), resourceCulture);
    }
    internal static string GetResourceText73()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278973), resourceCulture);
    }
    internal static string GetResourceText74()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278960), resourceCulture);
    }
    internal static string GetResourceText75()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278977), resourceCulture);
    }
    internal static string GetResourceText76()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278992), resourceCulture);
    }
    internal static string GetResourceText77()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279035), resourceCulture);
    }
    internal static string GetResourceText78()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538279021), resourceCulture);
    }
    internal static string GetResourceText79()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278813), resourceCulture);
    }
    internal static string GetResourceText80()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278793), resourceCulture);
    }
    internal static string GetResourceText81()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278837), resourceCulture);
    }
    internal static string GetResourceText82()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278822), resourceCulture);
    }
    internal static string GetResourceText83()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278832), resourceCulture);
    }
    internal static string GetResourceText84()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278871), resourceCulture);
    }
    internal static string GetResourceText85()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278858), resourceCulture);
    }
    internal static string GetResourceText86()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278905), resourceCulture);
    }
    internal static string GetResourceText87()
    {
        return GetResourceManager().GetString(StringTable.Get(-1538278890), resourceCulture);
    }
}
