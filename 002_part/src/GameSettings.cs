using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;
using System.Xml.XPath;

public sealed class GameSettings
{
    public ConfigStore Options;

    public bool Fullscreen, Borderless;
    public int StartScreen, Speed;

    public int ScreenWidth = 800, ScreenHeight = 600, WindowWidth = 800, WindowHeight = 600;
    public bool SoundEnabled = true;
    public int SoundVolume = 24;
    public int Player1Input = 2;
    public bool SharedInput = true;
    public int Player2Input = 2;
    public bool ShowNames = true;
    public bool ShowHud = true;
    public string PlayerName;
    public string[] HandicapGroups = new string[8];
    public bool ShowTarget = true;

    private List<HandicapEntry> handicaps;

    [DllImport("LevelImport.dll", EntryPoint = "LoadHandicaps")]
    protected static extern int LoadHandicaps(string path);

    [DllImport("LevelImport.dll", EntryPoint = "HandicapCount")]
    protected static extern int HandicapCount();

    [DllImport("LevelImport.dll", EntryPoint = "HandicapGroup")]
    protected static extern string HandicapGroup(int index);

    [DllImport("LevelImport.dll", EntryPoint = "Handicap")]
    protected static extern int Handicap(int index);

    [DllImport("LevelImport.dll", EntryPoint = "GetPlayerName")]
    protected static extern string GetPlayerName();

    public int Set1Up = 38;
    public int Set1Down = 40;
    public int Set1Left = 37;
    public int Set1Right = 39;
    public int Set1Fire = 163;
    public int Set1Bomb = 32;
    public int Set2Up = 257;
    public int Set2Down = 258;
    public int Set2Left = 255;
    public int Set2Right = 256;
    public int Set2Fire = 259;
    public int Set2Bomb = 260;

    public int WKey = 87;
    public int SKey = 83;
    public int AKey = 65;
    public int DKey = 68;
    public int LeftControl = 162;
    public int LeftAlt = 164;
    public int Set3Up = 265;
    public int Set3Down = 266;
    public int Set3Left = 263;
    public int Set3Right = 264;
    public int Set3Fire = 267;
    public int Set3Bomb = 268;

    public int BonusCount;
    public int BonusStep = 80;
    public int BonusMin = 114;
    public int BonusMax = 113;
    public int BonusFirst = 116;
    public int BonusLast = 120;
    public int BonusIndex;
    public int BonusSpeed;
    public string SingleGroup;
    public string TeamGroup;
    public int Level = 1;
    public int Stage = 1;

    public GameSettings()
    {
        handicaps = new List<HandicapEntry>();
        Options = new ConfigStore();
    }

    public static void GrantUsersFileAccess(string path)
    {
        System.Security.AccessControl.FileSecurity security;
        System.Security.Principal.SecurityIdentifier users;

        if (Environment.OSVersion.Platform != PlatformID.Win32NT)
        {
            return;
        }
        security = File.GetAccessControl(path);

        users = new System.Security.Principal.SecurityIdentifier(
            System.Security.Principal.WellKnownSidType.BuiltinUsersSid, 
            null
        );

        security.AddAccessRule(
            new System.Security.AccessControl.FileSystemAccessRule(
                users, 
                System.Security.AccessControl.FileSystemRights.FullControl, 
                System.Security.AccessControl.AccessControlType.Allow
            )
        );

        File.SetAccessControl(path, security);
    }

    public static void GrantUsersDirectoryAccess(string path)
    {
        DirectoryInfo directory;
        System.Security.AccessControl.DirectorySecurity security;
        System.Security.Principal.SecurityIdentifier users;
        
        if (Environment.OSVersion.Platform != PlatformID.Win32NT)
        {
            return;
        }
        directory = new DirectoryInfo(path);

        security = directory.GetAccessControl();

        users = new System.Security.Principal.SecurityIdentifier(
            System.Security.Principal.WellKnownSidType.BuiltinUsersSid, 
            null
        );

        security.AddAccessRule(
            new System.Security.AccessControl.FileSystemAccessRule(
                users,
                System.Security.AccessControl.FileSystemRights.FullControl, 
                System.Security.AccessControl.AccessControlType.Allow
            )
        );

        Directory.SetAccessControl(path, security);
    }

    public static void WriteTextNode(XmlDocument document, XmlNode parent, string name, string value)
    {
        XmlNode target;
        IEnumerator children;

        if (value != null)
        {
            target = null;
            children = parent.ChildNodes.GetEnumerator();
            try
            {
                while (children.MoveNext())
                {
                    XmlNode child = (XmlNode) children.Current;

                    if (child.Name == name)
                    {
                        target = child;
                        break;
                    }
                }
            }
            finally
            {
                IDisposable disposable = children as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            if (target == null)
            {
                target = document.CreateNode(XmlNodeType.Element, name, string.Empty);
                parent.AppendChild(target);
            }
            target.InnerText = value;
        }
    }

    public static void WriteIntNode(XmlDocument document, XmlNode parent, string name, int value)
    {
        WriteTextNode(document, parent, name, value.ToString(CultureInfo.InvariantCulture));
    }

    public static void WriteBoolNode(XmlDocument document, XmlNode parent, string name, bool value)
    {
        if (value)
        {
            WriteTextNode(document, parent, name, StringTable.Get(-1538278012));
        }
        else
        {
            WriteTextNode(document, parent, name, StringTable.Get(-1538282227));
        }
    }

    public static void UpsertLevelNode(XmlDocument document, XmlNode parent, string name, int set, int player, int value)
    {
        XPathNavigator navigator;
        
        navigator = document.CreateNavigator();

        XPathExpression valueExpression = navigator.Compile(
                StringTable.Get(-1538281353)
                + player.ToString(CultureInfo.InvariantCulture)
                + StringTable.Get(-1538281389)
                + set.ToString(CultureInfo.InvariantCulture)
                + StringTable.Get(-1538281437)
                + name
            );
        XPathNodeIterator valueNodes;
        valueNodes = navigator.Select(valueExpression);

        if (valueNodes.MoveNext())
        {
            valueNodes.Current.SetValue(value.ToString(CultureInfo.InvariantCulture));
        }
        else
        {
            XPathExpression setExpression = navigator.Compile(
                    StringTable.Get(-1538281353)
                    + player.ToString(CultureInfo.InvariantCulture)
                    + StringTable.Get(-1538281389)
                    + set.ToString(CultureInfo.InvariantCulture)
                    + StringTable.Get(-1538281415)
                );
            XPathNodeIterator setNodes;
            setNodes = navigator.Select(setExpression);

            if (setNodes.MoveNext())
            {
                setNodes.Current.AppendChildElement(string.Empty, name, string.Empty, value.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                XmlNode setNode;
                setNode = document.CreateNode(XmlNodeType.Element, StringTable.Get(-1538281458), string.Empty);

                XmlAttribute attribute;
                attribute = document.CreateAttribute(StringTable.Get(-1538281469));
                attribute.Value = player.ToString(CultureInfo.InvariantCulture);
                setNode.Attributes.Append(attribute);

                attribute = document.CreateAttribute(StringTable.Get(-1538281447));
                attribute.Value = set.ToString(CultureInfo.InvariantCulture);
                setNode.Attributes.Append(attribute);

                parent.AppendChild(setNode);

                XmlNode valueNode;
                valueNode = document.CreateNode(XmlNodeType.Element, name, string.Empty);
                valueNode.InnerText = value.ToString(CultureInfo.InvariantCulture);
                setNode.AppendChild(valueNode);
            }
        }
    }

    public static void UpsertNodeValue(XmlDocument document, XmlNode parent, string name, int value)
    {
        XPathNavigator navigator;
        navigator = document.CreateNavigator();

        XPathExpression expression = navigator.Compile(StringTable.Get(-1538281233) + name + StringTable.Get(-1538281415));
        XPathNodeIterator nodes;
        nodes = navigator.Select(expression);

        if (nodes.MoveNext())
        {
            nodes.Current.SetValue(value.ToString(CultureInfo.InvariantCulture));
        }
        else
        {
            XmlNode node;
            node = document.CreateNode(XmlNodeType.Element, StringTable.Get(-1538281269), string.Empty);
            node.InnerText = value.ToString(CultureInfo.InvariantCulture);

            XmlAttribute attribute;
            attribute = document.CreateAttribute(StringTable.Get(-1538281279));
            attribute.Value = name;
            node.Attributes.Append(attribute);
            parent.AppendChild(node);
        }
    }

    public bool LoadSettings()
    {
        XmlDocument document;
        XmlNode root;
        bool result;

        handicaps.Clear();
        
        if (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName == StringTable.Get(-1538281258))
        {
            SingleGroup = StringTable.Get(-1538285412);
            TeamGroup = StringTable.Get(-1538285412);
        }
        else
        {
            SingleGroup = StringTable.Get(-1538285389);
            TeamGroup = StringTable.Get(-1538285389);
        }

        if (File.Exists(GetSettingsPath()))
        {
            try
            {
                string registrationName, registrationKey;

                registrationName = string.Empty;
                registrationKey = string.Empty;

                document = new XmlDocument();
                document.Load(GetSettingsPath());
                IEnumerator nodes = document.ChildNodes.GetEnumerator();
                try
                {
                    while (nodes.MoveNext())
                    {
                        root = (XmlNode) nodes.Current;
                        if (string.Compare(root.Name, StringTable.Get(-1538281297), true) == 0)
                        {
                            foreach (XmlNode section in root)
                            {
                                if (string.Compare(section.Name, StringTable.Get(-1538282882), true) == 0)
                                {
                                    this.ReadDisplayNode(section);
                                }
                                else if (string.Compare(section.Name, StringTable.Get(-1538282902), true) == 0)
                                {
                                    this.ReadSoundNode(section);
                                }
                                else if (string.Compare(section.Name, StringTable.Get(-1538281282), true) == 0)
                                {
                                    this.ReadControlsNode(section);
                                }
                                else if (string.Compare(section.Name, StringTable.Get(-1538283132), true) == 0)
                                {
                                    this.ReadGameNode(section);
                                }
                                else if (string.Compare(section.Name, StringTable.Get(-1538281294), true) == 0)
                                {
                                    this.ReadRegistrationNode(section, out registrationName, out registrationKey);
                                }
                                else if (string.Compare(section.Name, StringTable.Get(-1538281336), true) == 0)
                                {
                                    this.ReadHandicapsNode(section);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = nodes as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }

                if ((registrationName.Trim().Length == 0) || (registrationKey.Trim().Length == 0))
                {
                    this.Options.boa();
                }
                else
                {
                    this.Options.bnx(registrationKey);
                    this.Options.no(registrationName);
                }

                if ((this.PlayerName == null) || (this.PlayerName.Trim().Length == 0))
                {
                    this.PlayerName = ConfigStore.bnv(GetPlayerName());
                }

                result = true;
                return result;
            }
            catch
            {
            }
        }

        try
        {
            this.Options.boa();
        }
        catch
        {
        }

        if (!this.LoadHandicapFile(StringTable.Get(-1538281320)))
        {
            return this.LoadHandicapFile(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.Get(-1538281108)));
        }
        else
        {
            return true;
        }
    }

    public bool LoadHandicapFile(string path)
    {
        try
        {
            if (LoadHandicaps(path) == 0)
            {
                for (int index = 0; index < HandicapCount(); index++)
                {
                    HandicapEntry entry;
                    entry = new HandicapEntry();
                    entry.GroupName = ConfigStore.bnv(HandicapGroup(index));
                    entry.Value = Handicap(index);
                    handicaps.Add(entry);
                }
                this.SaveSettings();
                return (true);
            }
            else
            {
                return (false);
            }
        }
        catch
        {
            return (false);
        }
    }

    private void ReadDisplayNode(XmlNode section)
    {
        foreach (XmlNode node in section.ChildNodes)
        {
            if (string.Compare(node.Name, StringTable.Get(-1538281135), true) == 0)
            {
                this.ScreenWidth = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538281157), true) == 0)
            {
                this.ScreenHeight = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538281214), true) == 0)
            {
                this.Fullscreen = node.InnerText == StringTable.Get(-1538278012);
            }

            if (string.Compare(node.Name, StringTable.Get(-1538280977), true) == 0)
            {
                this.WindowWidth = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280967), true) == 0)
            {
                this.WindowHeight = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538281024), true) == 0)
            {
                this.Borderless = node.InnerText == StringTable.Get(-1538278012);
            }
        }
    }

    private void ReadSoundNode(XmlNode section)
    {
        foreach (XmlNode node in section.ChildNodes)
        {
            if (string.Compare(node.Name, StringTable.Get(-1538281043), true) == 0)
            {
                this.SoundEnabled = node.InnerText == StringTable.Get(-1538278012);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538281028), true) == 0)
            {
                this.SoundVolume = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
        }
    }

    private void ReadControlsNode(XmlNode section)
    {
        foreach (XmlNode node in section)
        {
            if (string.Compare(node.Name, StringTable.Get(-1538281458), true) == 0)
            {
                int player, set;

                player = 0;
                set = 0;
                foreach (XmlAttribute attribute in node.Attributes)
                {
                    if (string.Compare(attribute.Name, StringTable.Get(-1538281469), true) == 0)
                    {
                        player = Convert.ToInt16(attribute.Value, CultureInfo.InvariantCulture);
                    }
                    else if (string.Compare(attribute.Name, StringTable.Get(-1538281447), true) == 0)
                    {
                        set = Convert.ToInt16(attribute.Value, CultureInfo.InvariantCulture);
                    }
                }

                if (player == 1)
                {
                    if (set == 1)
                    {
                        this.ReadKeySet(node, ref this.Set1Up, ref this.Set1Down, ref this.Set1Left, ref this.Set1Right, ref this.Set1Fire, ref this.Set1Bomb);
                    }
                    else if (set == 2)
                    {
                        this.ReadKeySet(node, ref this.Set2Up, ref this.Set2Down, ref this.Set2Left, ref this.Set2Right, ref this.Set2Fire, ref this.Set2Bomb);
                    }
                }
                else if (player == 2)
                {
                    if (set == 1)
                    {
                        this.ReadKeySet(node, ref this.WKey, ref this.SKey, ref this.AKey, ref this.DKey, ref this.LeftControl, ref this.LeftAlt);
                    }
                    else if (set == 2)
                    {
                        this.ReadKeySet(node, ref this.Set3Up, ref this.Set3Down, ref this.Set3Left, ref this.Set3Right, ref this.Set3Fire, ref this.Set3Bomb);
                    }
                }
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538283132), true) == 0)
            {
                int player;

                player = 0;
                foreach (XmlAttribute attribute in node.Attributes)
                {
                    if (string.Compare(attribute.Name, StringTable.Get(-1538281469), true) == 0)
                    {
                        player = Convert.ToInt16(attribute.Value, CultureInfo.InvariantCulture);
                    }
                }
                if (player == 1)
                {
                    this.ReadBonusSet(node, ref this.BonusCount, ref this.BonusStep, ref this.BonusMin, ref this.BonusMax, ref this.BonusFirst, ref this.BonusLast, ref this.BonusIndex, ref this.BonusSpeed);
                }
            }
        }
    }

    private void ReadKeySet(XmlNode section, ref int up, ref int down, ref int left, ref int right, ref int fire, ref int bomb)
    {
        foreach (XmlNode node in section.ChildNodes)
        {
            if (string.Compare(node.Name, StringTable.Get(-1538278832), true) == 0)
            {
                up = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538284001), true) == 0)
            {
                down = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538283743), true) == 0)
            {
                left = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538279151), true) == 0)
            {
                right = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538281039), true) == 0)
            {
                fire = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538281083), true) == 0)
            {
                bomb = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
        }
    }

    private void ReadBonusSet(XmlNode section, ref int count, ref int step, ref int min, ref int max, ref int first, ref int last, ref int index, ref int speed)
    {
        foreach (XmlNode node in section.ChildNodes)
        {
            if (string.Compare(node.Name, StringTable.Get(-1538281063), true) == 0)
            {
                count = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538279081), true) == 0)
            {
                step = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280852), true) == 0)
            {
                min = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280836), true) == 0)
            {
                max = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538285218), true) == 0)
            {
                first = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280884), true) == 0)
            {
                last = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280868), true) == 0)
            {
                index = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280877), true) == 0)
            {
                speed = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
        }
    }

    private void ReadGameNode(XmlNode section)
    {
        foreach (XmlNode node in section.ChildNodes)
        {
            if (string.Compare(node.Name, StringTable.Get(-1538280923), true) == 0)
            {
                this.Player1Input = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280903), true) == 0)
            {
                this.SharedInput = node.InnerText == StringTable.Get(-1538278012);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280949), true) == 0)
            {
                this.Player2Input = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280933), true) == 0)
            {
                this.Level = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280727), true) == 0)
            {
                this.Stage = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280711), true) == 0)
            {
                this.SingleGroup = node.InnerText;
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280761), true) == 0)
            {
                this.TeamGroup = node.InnerText;
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538282766), true) == 0)
            {
                this.ShowNames = node.InnerText == StringTable.Get(-1538278012);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280745), true) == 0)
            {
                this.ShowHud = node.InnerText == StringTable.Get(-1538278012);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280795), true) == 0)
            {
                this.StartScreen = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280781), true) == 0)
            {
                this.Speed = Convert.ToInt16(node.InnerText, CultureInfo.InvariantCulture);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280801), true) == 0)
            {
                this.PlayerName = node.InnerText;
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280814), true) == 0)
            {
                this.AddHandicapGroup(node.InnerText);
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280606), true) == 0)
            {
                this.ShowTarget = node.InnerText == StringTable.Get(-1538278012);
            }
        }
    }

    private void AddHandicapGroup(string group)
    {
        for (int index = 0; index < 8; index++)
        {
            if (this.HandicapGroups[index] == null)
            {
                this.HandicapGroups[index] = group;
                return;
            }
            else
            {
                if (string.Compare(group, this.HandicapGroups[index]) == 0)
                {
                    return;
                }
            }
        }
    }

    private void ReadRegistrationNode(XmlNode section, out string name, out string key)
    {
        name = string.Empty;
        key = string.Empty;

        foreach (XmlNode node in section.ChildNodes)
        {
            if (string.Compare(node.Name, StringTable.Get(-1538280801), true) == 0)
            {
                name = node.InnerText;
            }
            else if (string.Compare(node.Name, StringTable.Get(-1538280589), true) == 0)
            {
                key = node.InnerText;
            }
        }
    }

    private void ReadHandicapsNode(XmlNode section)
    {
        IEnumerator nodes;

        nodes = section.ChildNodes.GetEnumerator();
        try
        {
            while (nodes.MoveNext())
            {
                XmlNode node = (XmlNode) nodes.Current;
                if (string.Compare(node.Name, StringTable.Get(-1538281269)) == 0)
                {
                    HandicapEntry entry;

                    entry = new HandicapEntry();

                    foreach (XmlAttribute attribute in node.Attributes)
                    {
                        if (string.Compare(attribute.Name, StringTable.Get(-1538281279), true) == 0)
                        {
                            entry.GroupName = attribute.Value;
                        }
                    }

                    entry.Value = Convert.ToInt16(node.InnerText);

                    if ((entry.GroupName != null) && (entry.GroupName.Length > 0))
                    {
                        this.handicaps.Add(entry);
                    }
                }
            }
        }
        finally
        {
            IDisposable disposable = nodes as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }

    public bool SaveSettings()
    {
        XmlDocument document;
        XmlNode root, display, sound;
        XmlNode game;
        int index;

        document = new XmlDocument();
        root = document.CreateNode(XmlNodeType.Element, StringTable.Get(-1538281297), string.Empty);

        display = document.CreateNode(XmlNodeType.Element, StringTable.Get(-1538282882), string.Empty);
        AppendIntElement(document, display, StringTable.Get(-1538281135), this.ScreenWidth);
        AppendIntElement(document, display, StringTable.Get(-1538281157), this.ScreenHeight);
        AppendBoolElement(document, display, StringTable.Get(-1538281214), this.Fullscreen);
        AppendIntElement(document, display, StringTable.Get(-1538280977), this.WindowWidth);
        AppendIntElement(document, display, StringTable.Get(-1538280967), this.WindowHeight);
        AppendBoolElement(document, display, StringTable.Get(-1538281024), this.Borderless);
        root.AppendChild(display);

        sound = document.CreateNode(XmlNodeType.Element, StringTable.Get(-1538282902), string.Empty);
        AppendBoolElement(document, sound, StringTable.Get(-1538281043), this.SoundEnabled);
        AppendIntElement(document, sound, StringTable.Get(-1538281028), this.SoundVolume);
        root.AppendChild(sound);

        game = document.CreateNode(XmlNodeType.Element, StringTable.Get(-1538283132), string.Empty);
        AppendIntElement(document, game, StringTable.Get(-1538280923), this.Player1Input);
        AppendBoolElement(document, game, StringTable.Get(-1538280903), this.SharedInput);
        AppendIntElement(document, game, StringTable.Get(-1538280949), this.Player2Input);
        AppendTextElement(document, game, StringTable.Get(-1538280711), this.SingleGroup);
        AppendTextElement(document, game, StringTable.Get(-1538280761), this.TeamGroup);
        AppendBoolElement(document, game, StringTable.Get(-1538282766), this.ShowNames);
        AppendBoolElement(document, game, StringTable.Get(-1538280745), this.ShowHud);
        AppendIntElement(document, game, StringTable.Get(-1538280933), this.Level);
        AppendIntElement(document, game, StringTable.Get(-1538280727), this.Stage);
        AppendIntElement(document, game, StringTable.Get(-1538280795), this.StartScreen);
        AppendIntElement(document, game, StringTable.Get(-1538280781), this.Speed);
        AppendTextElement(document, game, StringTable.Get(-1538280801), this.PlayerName);
        AppendBoolElement(document, game, StringTable.Get(-1538280606), this.ShowTarget);
        for (index = 0; index < 8; index++)
        {
            if (this.HandicapGroups[index] != null)
            {
                AppendTextElement(document, game, StringTable.Get(-1538280814), this.HandicapGroups[index]);
            }
        }
        root.AppendChild(game);

        XmlNode controls;

        controls = document.CreateNode(XmlNodeType.Element, StringTable.Get(-1538281282), string.Empty);
        AppendKeySetElement(document, controls, 1, 1, this.Set1Up, this.Set1Down, this.Set1Left, this.Set1Right, this.Set1Fire, this.Set1Bomb);
        AppendKeySetElement(document, controls, 1, 2, this.Set2Up, this.Set2Down, this.Set2Left, this.Set2Right, this.Set2Fire, this.Set2Bomb);
        AppendKeySetElement(document, controls, 2, 1, this.WKey, this.SKey, this.AKey, this.DKey, this.LeftControl, this.LeftAlt);
        AppendKeySetElement(document, controls, 2, 2, this.Set3Up, this.Set3Down, this.Set3Left, this.Set3Right, this.Set3Fire, this.Set3Bomb);
        AppendBonusSetElement(document, controls, 1, this.BonusCount, this.BonusStep, this.BonusMin, this.BonusMax, this.BonusFirst, this.BonusLast, this.BonusIndex, this.BonusSpeed);
        root.AppendChild(controls);

        XmlNode registration;
        registration = document.CreateNode(XmlNodeType.Element, StringTable.Get(-1538281294), string.Empty);
        AppendTextElement(document, registration, StringTable.Get(-1538280801), this.Options.nn());
        AppendTextElement(document, registration, StringTable.Get(-1538280589), this.Options.nm());
        root.AppendChild(registration);

        XmlNode handicapsNode;
        handicapsNode = document.CreateNode(XmlNodeType.Element, StringTable.Get(-1538281336), string.Empty);
        foreach (HandicapEntry entry in this.handicaps)
        {
            AppendHandicapElement(document, handicapsNode, entry.GroupName, entry.Value);
        }
        root.AppendChild(handicapsNode);

        document.AppendChild(root);
        
        try
        {
            BackupSettingsFile();
            document.Save(GetSettingsPath());
            GrantUsersFileAccess(GetSettingsPath());
            
            return true;
        }
        catch
        {
            return false;
        }
    }

    private static void AppendTextElement(XmlDocument document, XmlNode parent, string name, string value)
    {
        XmlNode node;
        node = document.CreateNode(XmlNodeType.Element, name, string.Empty);
        node.InnerText = value;
        parent.AppendChild(node);
    }

    private static void AppendIntElement(XmlDocument document, XmlNode parent, string name, int value)
    {
        XmlNode node;
        node = document.CreateNode(XmlNodeType.Element, name, string.Empty);
        node.InnerText = value.ToString(CultureInfo.InvariantCulture);
        parent.AppendChild(node);
    }

    private static void AppendBoolElement(XmlDocument document, XmlNode parent, string name, bool value)
    {
        XmlNode node;
        node = document.CreateNode(XmlNodeType.Element, name, string.Empty);

        if (value)
        {
            node.InnerText = StringTable.Get(-1538278012);
        }
        else
        {
            node.InnerText = StringTable.Get(-1538282227);
        }

        parent.AppendChild(node);
    }

    private static void AppendKeySetElement(XmlDocument document, XmlNode parent, int player, int set, int up, int down, int left, int right, int fire, int bomb)
    {
        XmlNode node;
        XmlAttribute attribute;

        node = document.CreateNode(XmlNodeType.Element, StringTable.Get(-1538280634), string.Empty);

        attribute = document.CreateAttribute(StringTable.Get(-1538281469));
        attribute.Value = player.ToString(CultureInfo.InvariantCulture);
        node.Attributes.Append(attribute);

        attribute = document.CreateAttribute(StringTable.Get(-1538281447));
        attribute.Value = set.ToString(CultureInfo.InvariantCulture);
        node.Attributes.Append(attribute);

        AppendIntElement(document, node, StringTable.Get(-1538278832), up);
        AppendIntElement(document, node, StringTable.Get(-1538284001), down);
        AppendIntElement(document, node, StringTable.Get(-1538283743), left);
        AppendIntElement(document, node, StringTable.Get(-1538279151), right);
        AppendIntElement(document, node, StringTable.Get(-1538281039), fire);
        AppendIntElement(document, node, StringTable.Get(-1538281083), bomb);

        parent.AppendChild(node);
    }

    private static void AppendBonusSetElement(XmlDocument document, XmlNode parent, int player, int count, int step, int min, int max, int first, int last, int index, int speed)
    {
        XmlNode node;
        XmlAttribute attribute;

        node = document.CreateNode(XmlNodeType.Element, StringTable.Get(-1538280613), string.Empty);

        attribute = document.CreateAttribute(StringTable.Get(-1538281469));
        attribute.Value = player.ToString(CultureInfo.InvariantCulture);
        node.Attributes.Append(attribute);

        AppendIntElement(document, node, StringTable.Get(-1538281063), count);
        AppendIntElement(document, node, StringTable.Get(-1538279081), step);
        AppendIntElement(document, node, StringTable.Get(-1538280852), min);
        AppendIntElement(document, node, StringTable.Get(-1538280836), max);
        AppendIntElement(document, node, StringTable.Get(-1538285218), first);
        AppendIntElement(document, node, StringTable.Get(-1538280884), last);
        AppendIntElement(document, node, StringTable.Get(-1538280868), index);
        AppendIntElement(document, node, StringTable.Get(-1538280877), speed);

        parent.AppendChild(node);
    }

    public static void AppendHandicapElement(XmlDocument document, XmlNode parent, string name, int value)
    {
        XmlNode node;
        XmlAttribute attribute;

        node = document.CreateNode(XmlNodeType.Element, StringTable.Get(-1538281269), string.Empty);

        attribute = document.CreateAttribute(StringTable.Get(-1538281279));
        attribute.Value = name;
        node.Attributes.Append(attribute);

        node.InnerText = value.ToString(CultureInfo.InvariantCulture);

        parent.AppendChild(node);
    }

    private static void BackupSettingsFile()
    {
        if (File.Exists(GetSettingsPath() + StringTable.Get(-1538280658)))
        {
            File.Delete(GetSettingsPath() + StringTable.Get(-1538280658));
        }
        if (File.Exists(GetSettingsPath()))
        {
            File.Move(GetSettingsPath(), GetSettingsPath() + StringTable.Get(-1538280658));
        }
    }

    public static string GetSettingsPath()
    {
        string folder;

        folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), StringTable.Get(-1538285182));
        if (!Directory.Exists(folder))
        {
            Directory.CreateDirectory(folder);
            GrantUsersDirectoryAccess(folder);
        }

        return (Path.Combine(folder, StringTable.Get(-1538280666)));
    }

    private HandicapEntry FindHandicap(string group)
    {
        HandicapEntry entry;

        if ((group != null) && (group.Length > 0))
        {
            foreach (HandicapEntry existing in handicaps)
            {
                if (existing.GroupName == group)
                {
                    return (existing);
                }
            }

            entry = new HandicapEntry();
            entry.GroupName = group;
            entry.Value = 1;
            this.handicaps.Add(entry);
            return (entry);
        }
        return (null);
    }

    public int GetHandicap(string group)
    {
        HandicapEntry entry;

        entry = this.FindHandicap(group);
        if (entry != null)
        {
            return (entry.Value);
        }
        return (1);
    }

    public void SetHandicap(string group, int value)
    {
        HandicapEntry entry;

        entry = this.FindHandicap(group);
        if (entry != null)
        {
            entry.Value = value;
        }
    }

    public sealed class HandicapEntry
    {
        public string GroupName;
        public int Value;
    }
}
