/*
 * Reads a level group through native LevelImport.dll entry points into LevelEntry objects and two
 * Highscores tables, and separately parses a small binary header file into the same group name,
 * date, round and mode fields. LoadLevels is the main path: the native LoadLevelGroup call comes
 * first, and only when it returns 0 are the per-field getters and the LvlNext cursor read. The
 * Levels list, SourcePath and the mode flags are shared state across methods: LoadLevels and Reset
 * empty the list, and TryLoad reuses SourcePath for a full load unless one has already set
 * LevelsLoaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

[System.Reflection.DefaultMember("Item")]
public sealed partial class LevelImporter
{
    /// <summary>
    /// Mode flags, set from the native isSingle/isTeam results or from the header file; LoadLevels
    /// uses them to decide whether SingleScores and TeamScores are built.
    /// </summary>
    protected bool SingleEnabled;
    protected bool TeamEnabled;
    protected bool ResetFlag;
    protected DateTime FirstDate;
    protected DateTime SecondDate;
    protected short RoundNumber;
    protected string IdValue;
    protected string LoadedGroupName;
    protected string SourcePath;
    protected bool IsBusy;
    /// <summary>
    /// True only after a LoadLevels call with loadAll; TryLoad uses it to skip reloading.
    /// </summary>
    protected bool LevelsLoaded;
    /// <summary>
    /// Count reported by the native library; the score tables are sized from Levels.Count, not from
    /// this.
    /// </summary>
    protected int TotalLevels;
    /// <summary>
    /// Null before loading and whenever the matching mode flag is off, so callers of
    /// GetSingleScores and GetTeamScores must handle null.
    /// </summary>
    protected Highscores SingleScores;
    protected Highscores TeamScores;
    protected List<LevelEntry> Levels;
    /// <summary>
    /// A return of 0 is treated as success, and only then does LoadLevels read the getters below.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "LoadLevelGroup")]
    protected static extern int LoadLevelGroup(string path, bool loadAll, string param1, string param2);
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "GroupName")]
    protected static extern string GroupName();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat1Year")]
    protected static extern short Dat1Year();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat1Month")]
    protected static extern short Dat1Month();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat1Day")]
    protected static extern short Dat1Day();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat1Hour")]
    protected static extern short Dat1Hour();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat1Minute")]
    protected static extern short Dat1Minute();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat1Second")]
    protected static extern short Dat1Second();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat1Millisecond")]
    protected static extern short Dat1Millisecond();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat2Year")]
    protected static extern short Dat2Year();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat2Month")]
    protected static extern short Dat2Month();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat2Day")]
    protected static extern short Dat2Day();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat2Hour")]
    protected static extern short Dat2Hour();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat2Minute")]
    protected static extern short Dat2Minute();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat2Second")]
    protected static extern short Dat2Second();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "dat2Millisecond")]
    protected static extern short Dat2Millisecond();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "rNum")]
    protected static extern short RNum();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "isSingle")]
    protected static extern int IsSingle();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "isTeam")]
    protected static extern int IsTeam();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "idString")]
    protected static extern string IdString();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "lvlFirst")]
    protected static extern bool LvlFirst();
    /// <summary>
    /// Advances the native level cursor; with default marshaling the bool return maps any nonzero
    /// 32-bit value to true, and LoadLevels builds one LevelEntry per true result.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "lvlNext")]
    protected static extern bool LvlNext();
    [System.Runtime.InteropServices.DllImport("LevelImport.dll", EntryPoint = "lvlCount")]
    protected static extern int LvlCount();
    /// <summary>
    /// FirstDate starts at the current time and both modes start enabled until a load overrides
    /// them; the closing Reset leaves the list empty and ResetFlag set.
    /// </summary>
    public LevelImporter(DateTime secondDate)
    {
        FirstDate = DateTime.Now;
        SecondDate = secondDate;
        SingleEnabled = true;
        TeamEnabled = true;
        IsBusy = false;
        LevelsLoaded = false;
        Levels = new List<LevelEntry>();
        Reset();
    }
    /// <summary>
    /// Layout checked in order: a header of as many chars as the table string has, compared with it
    /// exactly; an Int16 version that must be 3; then group name, two DateTime binary values, an
    /// Int16 round and the two mode flags. On success the opened stream is handed back through
    /// stream and stays open for the caller; on any exception the result is ReadError and stream
    /// may already hold the opened file. SourcePath is set as soon as the file exists, even if
    /// parsing then fails.
    /// </summary>
    protected LoadResult ReadLevelFile(out Stream stream, string path)
    {
        var result = LoadResult.Unknown;
        stream = null;
        if (System.IO.File.Exists(path))
        {
            SourcePath = path;
            try
            {
                stream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                BinaryReader reader = new BinaryReader(stream);
                string header = string.Empty;
                for (int i = 1; i <= StringTable.Get(-1538278593).Length; i++)
                {
                    // ReadChar decodes with BinaryReader's default UTF-8 encoding, so the loop
                    // reads that many characters, not bytes.
                    char ch = reader.ReadChar();
                    header += ch;
                }
                if (header == StringTable.Get(-1538278593))
                {
                    short version = reader.ReadInt16();
                    if (version == 3)
                    {
                        LoadedGroupName = reader.ReadString();
                        // Dates are stored as DateTime.ToBinary values, which keep the Kind along
                        // with the ticks.
                        FirstDate = DateTime.FromBinary(reader.ReadInt64());
                        SecondDate = DateTime.FromBinary(reader.ReadInt64());
                        RoundNumber = reader.ReadInt16();
                        SingleEnabled = reader.ReadBoolean();
                        TeamEnabled = reader.ReadBoolean();
                        result = LoadResult.Success;
                    }
                    else
                    {
                        result = LoadResult.UnsupportedVersion;
                    }
                }
                else
                {
                    result = LoadResult.InvalidHeader;
                }
            }
            catch
            {
                result = LoadResult.ReadError;
            }
        }
        else
        {
            result = LoadResult.FileNotFound;
        }
        return result;
    }
    public bool GetSingleEnabled()
    {
        return SingleEnabled;
    }
    public void SetSingleEnabled(bool enabled)
    {
        SingleEnabled = enabled;
    }
    public bool GetTeamEnabled()
    {
        return TeamEnabled;
    }
    public void SetTeamEnabled(bool enabled)
    {
        TeamEnabled = enabled;
    }
    public Highscores GetSingleScores()
    {
        return SingleScores;
    }
    public Highscores GetTeamScores()
    {
        return TeamScores;
    }
    /// <summary>
    /// Returns a 1-based position: the first level gives 1, and a level not in the list gives 0
    /// because IndexOf returns -1.
    /// </summary>
    public int IndexOfLevel(LevelEntry level)
    {
        return Levels.IndexOf(level) + 1;
    }
    public string GetId()
    {
        return IdValue;
    }
    public string GetIdWithSuffix()
    {
        // IdValue is null until LoadLevels runs; string concatenation treats null as empty, so the
        // suffix alone is returned then.
        return IdValue + StringTable.Get(-1538278642);
    }
    public string GetFilePath()
    {
        return SourcePath;
    }
    public string GetGroupName()
    {
        return LoadedGroupName;
    }
    public bool IsReset()
    {
        return ResetFlag;
    }
    public int GetLevelCount()
    {
        return Levels.Count;
    }
    /// <summary>
    /// Returns the 0-based index of the first level not in the Solved state; when every level is
    /// solved it returns Levels.Count, one past the last valid GetLevel index, and an empty list
    /// gives 0.
    /// </summary>
    public int FirstUnfinishedIndex()
    {
        for (int i = 0; i < Levels.Count; i++)
        {
            if (Levels[i].GetState() != LevelEntry.EntryState.Solved)
            {
                return i;
            }
        }
        return Levels.Count;
    }
    /// <summary>
    /// Only the level list and ResetFlag change; scores, dates and SourcePath are kept.
    /// </summary>
    public void Reset()
    {
        Levels.Clear();
        ResetFlag = true;
    }
    public void StampNow()
    {
        FirstDate = DateTime.Now;
    }
    /// <summary>
    /// Returns true at once after a full load; otherwise does a full load from the path last stored
    /// by ReadLevelFile or LoadLevels. While SourcePath is still null, File.Exists returns false
    /// and so does this.
    /// </summary>
    public bool TryLoad(string param1, string param2)
    {
        return LevelsLoaded || LoadLevels(SourcePath, true, param1, param2);
    }
    /// <summary>
    /// Returns true when a full load added at least one level, or when loadAll is false and the
    /// native load succeeded; a missing file or a nonzero native status returns false with Levels
    /// already emptied. SourcePath is replaced and both score tables dropped only when the file
    /// exists.
    /// </summary>
    public bool LoadLevels(string path, bool loadAll, string param1, string param2)
    {
        bool loaded = false;
        Levels.Clear();
        if (System.IO.File.Exists(path))
        {
            SourcePath = path;
            SingleScores = null;
            TeamScores = null;
            int status = LoadLevelGroup(path, loadAll, param1, param2);
            if (status == 0)
            {
                try
                {
                    LoadedGroupName = ConfigStore.bnv(GroupName());
                }
                catch
                {
                    // A failing name lookup falls back to a fixed table string instead of aborting
                    // the load.
                    LoadedGroupName = StringTable.Get(-1538281885);
                }
                try
                {
                    // The DateTime constructor throws for out-of-range parts such as month 0, so
                    // an invalid native date falls back to the current time.
                    FirstDate = new DateTime(Dat1Year(), Dat1Month(), Dat1Day(), Dat1Hour(), Dat1Minute(), Dat1Second(), Dat1Millisecond());
                }
                catch
                {
                    FirstDate = DateTime.Now;
                }
                try
                {
                    SecondDate = new DateTime(Dat2Year(), Dat2Month(), Dat2Day(), Dat2Hour(), Dat2Minute(), Dat2Second(), Dat2Millisecond());
                }
                catch
                {
                    SecondDate = DateTime.Now;
                }
                RoundNumber = RNum();
                SingleEnabled = !(IsSingle() == 0);
                TeamEnabled = !(IsTeam() == 0);
                IdValue = ConfigStore.bnv(IdString());
                TotalLevels = LvlCount();
                // With loadAll, loaded stays false if the cursor yields nothing, yet LevelsLoaded
                // is still set.
                if (loadAll)
                {
                    while (LvlNext())
                    {
                        LevelEntry entry = new LevelEntry(this);
                        // SetNumber runs before Add, so numbering is 1-based in cursor order: the
                        // third entry gets 3 from a Count of 2.
                        entry.SetNumber(Levels.Count + 1);
                        entry.Load();
                        Levels.Add(entry);
                        loaded = true;
                    }
                    LevelsLoaded = true;
                }
                else
                {
                    LevelsLoaded = false;
                    loaded = true;
                }
                // Score tables are sized by GetLevelCount, which is 0 when loadAll is false
                // because Levels was cleared above.
                if (SingleEnabled)
                {
                    SingleScores = new Highscores(IdValue);
                    SingleScores.LoadEntries(true, GetLevelCount());
                }
                else
                {
                    SingleScores = null;
                }
                if (TeamEnabled)
                {
                    TeamScores = new Highscores(IdValue);
                    TeamScores.LoadEntries(false, GetLevelCount());
                }
                else
                {
                    TeamScores = null;
                }
            }
        }
        return loaded;
    }
    public void NoOpLoad(string path, bool loadAll)
    {
    }
    /// <summary>
    /// Takes a 0-based index, unlike IndexOfLevel; List indexing throws ArgumentOutOfRangeException
    /// outside 0..Count-1.
    /// </summary>
    public LevelEntry GetLevel(int index)
    {
        return Levels[index];
    }
}
