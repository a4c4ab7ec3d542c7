/*
 * Keeps one HighscoreTable per level for a named level group. LoadEntries reads the group's XML
 * file, in a single or a team variant, from a shared data folder. When that file is absent, it
 * asks the LevelImport library to load from ImportPath instead, and either way the list is then
 * padded with empty tables up to the level count. SaveXml writes the list back as XML with the
 * group name, the table count and one indexed node per table.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

/// Класс, определяющий Xml-ные хайскоры.
public sealed class Highscores
{
    protected string LevelName;
    protected List<HighscoreTable> Entries;
    /// <summary>
    /// ImportPath is a relative path built from the level name, while SingleFile and TeamFile sit
    /// in the data folder.
    /// </summary>
    protected string ImportPath;
    protected string SingleFile;
    protected string TeamFile;

    #region Imports

    [DllImport("LevelImport.dll", EntryPoint = "LoadHighscore")]
    protected static extern int LoadHighscore(string path);

    [DllImport("LevelImport.dll", EntryPoint = "HighscoreCount")]
    protected static extern int HighscoreCount();

    #endregion

    public Highscores(string levelName)
    {
        LevelName = levelName;
        Entries = new List<HighscoreTable>();

        ImportPath = Path.Combine(StringTable.Get(-1538285113), Path.Combine(StringTable.Get(-1538285094), LevelName + StringTable.Get(-1538285144)));
        SingleFile = Path.Combine(GetDataFolder(), LevelName + StringTable.Get(-1538285124));
        TeamFile = Path.Combine(GetDataFolder(), LevelName + StringTable.Get(-1538285135));
    }

    /// <summary>
    /// Returns a folder under the machine-wide application data folder, creating it on first use so
    /// the saves below can write into it.
    /// </summary>
    public static string GetDataFolder()
    {
        string dir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), StringTable.Get(-1538285182)), StringTable.Get(-1538285094));
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
        return dir;
    }

    #region pull
    public HighscoreTable GetEntry(int index)
    {
        return Entries[index];
    }

    /// <summary>
    /// The result reports only the read: a failed or mismatched XML read, or a nonzero native code,
    /// still ends with padded entries. E.g. a missing file, native success with 3 tables and
    /// levelCount 5 yields 5 tables and true.
    /// </summary>
    public bool LoadEntries(bool single, int levelCount)
    {
        bool exists;

        if (single)
        {
            exists = File.Exists(SingleFile);
        }
        else
        {
            exists = File.Exists(TeamFile);
        }

        bool result;
        if (exists)
        {
            result = ReadXml(single);
        }
        else
        {
            result = SyncFromNative(single) == 0;
        }

        //Additional entries? Add!
        if (Entries.Count < levelCount)
        {
            for (int i = Entries.Count; i < levelCount; i++)
            {
                HighscoreTable newItem = new HighscoreTable();
                Entries.Add(newItem);
            }
        }
        return result;
    }

    /// <summary>
    /// Any exception while saving returns false; after a successful save,
    /// GameSettings.GrantUsersFileAccess is called on the saved file.
    /// </summary>
    public bool SaveXml(bool single)
    {
        XmlDocument xdoc = new XmlDocument();

        XmlNode n = xdoc.CreateNode(XmlNodeType.Element, StringTable.Get(-1538284946), string.Empty);

        XmlNode groupNode = xdoc.CreateNode(XmlNodeType.Element, StringTable.Get(-1538284931), string.Empty);
        groupNode.InnerText = LevelName;
        n.AppendChild(groupNode);

        XmlNode countNode = xdoc.CreateNode(XmlNodeType.Element, StringTable.Get(-1538284977), string.Empty);
        countNode.InnerText = Entries.Count.ToString(CultureInfo.InvariantCulture);
        n.AppendChild(countNode);

        XmlNode tablesNode = xdoc.CreateNode(XmlNodeType.Element, StringTable.Get(-1538284989), string.Empty);
        int count = 0;
        foreach (HighscoreTable s in Entries)
        {
            XmlNode tableNode = xdoc.CreateNode(XmlNodeType.Element, StringTable.Get(-1538281542), string.Empty);

            XmlAttribute attribute = xdoc.CreateAttribute(StringTable.Get(-1538284969));
            // Each table gets its list position as an index attribute, which ReadXml uses to put
            // it back in the same slot.
            attribute.Value = count.ToString(CultureInfo.InvariantCulture);
            tableNode.Attributes.Append(attribute);

            s.SaveEntries(xdoc, tableNode);
            tablesNode.AppendChild(tableNode);
            count++;
        }
        n.AppendChild(tablesNode);

        xdoc.AppendChild(n);

        try
        {
            if (single)
            {
                xdoc.Save(SingleFile);
                GameSettings.GrantUsersFileAccess(SingleFile);
            }
            else
            {
                xdoc.Save(TeamFile);
                GameSettings.GrantUsersFileAccess(TeamFile);
            }
            return true;
        }
        catch
        {
            return false;
        }
    }

    public bool ReadXml(bool single)
    {
        // Entries is cleared before reading, so any failure below leaves it empty or partly
        // filled.
        Entries.Clear();

        try
        {
            XmlDocument xdoc = new XmlDocument();
            // With no resolver set, the loader fetches no external resources referenced by the
            // file.
            xdoc.XmlResolver = null;

            if (single)
            {
                xdoc.Load(SingleFile);
            }
            else
            {
                xdoc.Load(TeamFile);
            }

            foreach (XmlNode n in xdoc.ChildNodes)
            {
                // Element and attribute names are compared case-insensitively.
                if (string.Compare(n.Name, StringTable.Get(-1538284946), true) == 0)
                {
                    int number = 0;
                    XmlNode tablesNode = null;
                    foreach (XmlNode y in n)
                    {
                        if (string.Compare(y.Name, StringTable.Get(-1538284931), true) == 0)
                        {
                            if (LevelName != y.InnerText)
                            {
                                // A file written for another group is rejected.
                                return false;
                            }
                        }
                        else if (string.Compare(y.Name, StringTable.Get(-1538284977), true) == 0)
                        {
                            // The count is parsed as a 16-bit number; a non-numeric or
                            // out-of-range value throws and ends in false.
                            number = Convert.ToInt16(y.InnerText, CultureInfo.InvariantCulture);
                        }
                        else if (string.Compare(y.Name, StringTable.Get(-1538284989), true) == 0)
                        {
                            tablesNode = y;
                        }
                    }
                    // Empty tables are created first so index attributes can fill slots in any
                    // order. An index at or beyond the count throws and ends in false.
                    if (number > 0 && tablesNode != null)
                    {
                        for (int i = 0; i < number; i++)
                        {
                            HighscoreTable newscore = new HighscoreTable();
                            Entries.Add(newscore);
                        }

                        foreach (XmlNode tableNode in tablesNode)
                        {
                            foreach (XmlAttribute attribute in tableNode.Attributes)
                            {
                                if (string.Compare(attribute.Name, StringTable.Get(-1538284969), true) == 0)
                                {
                                    int index = Convert.ToInt16(attribute.Value, CultureInfo.InvariantCulture);
                                    Entries[index].LoadEntries(xdoc, tableNode);
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Returns the native status, 0 meaning success; only then is the list replaced by
    /// HighscoreCount tables, each filled from its native index. On failure, Entries is left
    /// untouched.
    /// </summary>
    public int SyncFromNative(bool single)
    {
        int lResult = LoadHighscore(ImportPath);

        if (lResult == 0)
        {
            Entries.Clear();
            int hiscore = HighscoreCount();
            for (int i = 0; i < hiscore; i++)
            {
                HighscoreTable newscore = new HighscoreTable();
                newscore.LoadNativeEntries(i, single);
                Entries.Add(newscore);
            }
        }
        return lResult;
    }

    #endregion
}
