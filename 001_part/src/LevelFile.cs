/*
 * Keeps one level group in memory: its title, two dates, a round number, single and team flags, an
 * id, its ordered levels and one highscore table per enabled mode. It fills these in one of two
 * ways. ReadHeader parses a binary header from the file itself, while LoadGroup calls
 * LevelImport.dll and then reads the group back through that library's parameterless accessors.
 * LoadFile reloads through LoadGroup using the stored FilePath unless the full level list is
 * already loaded, so a path must have been set by an earlier load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[DefaultMember("Item")]
public sealed partial class LevelFile
{
    // Fields
    protected bool SingleEnabled;
    protected bool TeamEnabled;
    /// <summary>
    /// Only ResetLevels sets this to true; IsReady reports it.
    /// </summary>
    protected bool ListReady;
    /// <summary>
    /// Set to the current time by the constructor and RefreshLoadTime, and replaced whenever a file
    /// is read.
    /// </summary>
    protected DateTime FirstDate;
    protected DateTime SecondDate;
    protected short RoundNumber;
    protected string GroupId;
    protected string GroupTitle;
    /// <summary>
    /// Stored as soon as the file is found to exist, even if reading it then fails; LoadFile reuses
    /// it.
    /// </summary>
    protected string FilePath;
    protected bool IsPending;
    /// <summary>
    /// True only after LoadGroup has walked the levels, which lets LoadFile skip reloading.
    /// </summary>
    protected bool IsListLoaded;
    /// <summary>
    /// The count reported by the library, which can differ from Levels.Count, the value
    /// GetLevelCount returns.
    /// </summary>
    protected int LevelCount;
    protected HighscoreTable2 SingleScores;
    protected HighscoreTable2 TeamScores;
    protected List<LevelEntry> Levels;

    // Methods
    public LevelFile(DateTime secondDate)
    {
        this.FirstDate = DateTime.Now;
        this.SecondDate = secondDate;
        this.SingleEnabled = true;
        this.TeamEnabled = true;
        this.IsPending = false;
        this.IsListLoaded = false;
        this.Levels = new List<LevelEntry>();
        this.ResetLevels();
    }

    /// <summary>
    /// One-based: an entry that is not in the list gives 0, and a duplicate entry gives the number
    /// of its first position.
    /// </summary>
    public int GetLevelNumber(LevelEntry entry)
    {
        return (Levels.IndexOf(entry) + 1);
    }

    /// <summary>
    /// On success the stream is returned open and positioned right after the header, and the caller
    /// owns it. A stream that was opened stays in the out parameter even when a later read fails
    /// and ReadError is returned. Any exception, including reaching the end of the file inside the
    /// header, becomes ReadError.
    /// </summary>
    protected LoadResult ReadHeader(out Stream stream, string path)
    {
        LoadResult result = LoadResult.Unknown;
        stream = null;
        if (File.Exists(path))
        {
            this.FilePath = path;
            try
            {
                stream = new FileStream(path, FileMode.Open, FileAccess.Read);
                BinaryReader reader = new BinaryReader(stream);
                string header = string.Empty;
                // Reads exactly as many characters as the expected signature has, e.g. four
                // ReadChar calls for a four-character signature, and then compares the two
                // strings.
                for (int i = 1; i <= StringLookup.Get(-621659019).Length; i++)
                {
                    char ch = reader.ReadChar();
                    header = header + ch;
                }
                if (header == StringLookup.Get(-621659019))
                {
                    short version = reader.ReadInt16();
                    // Only layout 3 is understood; its fields must be read in this exact order.
                    if (version == 3)
                    {
                        this.GroupTitle = reader.ReadString();
                        this.FirstDate = DateTime.FromBinary(reader.ReadInt64());
                        this.SecondDate = DateTime.FromBinary(reader.ReadInt64());
                        this.RoundNumber = reader.ReadInt16();
                        this.SingleEnabled = reader.ReadBoolean();
                        this.TeamEnabled = reader.ReadBoolean();
                        result = LoadResult.Success;
                    }
                    else
                    {
                        result = LoadResult.UnsupportedVersion;
                    }
                }
                else
                {
                    result = LoadResult.InvalidFileId;
                }
            }
            catch (Exception)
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
        return this.SingleEnabled;
    }

    public void SetSingleEnabled(bool value)
    {
        this.SingleEnabled = value;
    }

    public bool GetTeamEnabled()
    {
        return this.TeamEnabled;
    }

    public void SetTeamEnabled(bool value)
    {
        this.TeamEnabled = value;
    }

    public string GetGroupId()
    {
        return this.GroupId;
    }

    public int GetLevelCount()
    {
        return this.Levels.Count;
    }

    public void ResetLevels()
    {
        this.Levels.Clear();
        this.ListReady = true;
    }

    public HighscoreTable2 GetSingleScores()
    {
        return this.SingleScores;
    }

    public bool IsReady()
    {
        return this.ListReady;
    }

    /// <summary>
    /// Returns the index of the first unsolved level, or Levels.Count when every level is solved or
    /// the list is empty, e.g. 3 after three solved levels, which is one past the last index.
    /// </summary>
    public int FindFirstActive()
    {
        for (int i = 0; i < this.Levels.Count; i++)
        {
            if (this.Levels[i].GetState() != LevelEntry.EntryState.Solved)
            {
                return i;
            }
        }
        return this.Levels.Count;
    }

    public void RefreshLoadTime()
    {
        this.FirstDate = DateTime.Now;
    }

    /// <summary>
    /// The || short-circuits, so LoadGroup runs only while the list is not loaded and always asks
    /// for levels.
    /// </summary>
    public bool LoadFile(string userName, string password)
    {
        return (this.IsListLoaded || this.LoadGroup(this.FilePath, true, userName, password));
    }

    /// <summary>
    /// The level list is cleared before anything else, so it stays empty when the file is missing
    /// or the library reports a nonzero status. With loadLevels true the result is true only if at
    /// least one level was read, so a valid group with no levels returns false even though its
    /// fields are filled. With loadLevels false, a zero status alone returns true.
    /// </summary>
    public bool LoadGroup(string path, bool loadLevels, string userName, string password)
    {
        bool loaded = false;
        this.Levels.Clear();
        if (File.Exists(path))
        {
            this.FilePath = path;
            this.SingleScores = null;
            this.TeamScores = null;
            int status = LevelFile.LoadLevelGroup(path, loadLevels, userName, password);
            if (status == 0)
            {
                try
                {
                    // A decoding failure falls back to a fixed title rather than aborting the
                    // load.
                    this.GroupTitle = LevelRecords.Decode(LevelFile.GroupName());
                }
                catch (Exception)
                {
                    this.GroupTitle = StringLookup.Get(-621659036);
                }
                try
                {
                    // DateTime rejects impossible parts such as month 13 by throwing, which is
                    // caught here and replaced by the current time.
                    this.FirstDate = new DateTime(LevelFile.Dat1Year(), LevelFile.Dat1Month(), LevelFile.Dat1Day(), LevelFile.Dat1Hour(), LevelFile.Dat1Minute(), LevelFile.Dat1Second(), LevelFile.Dat1Millisecond());
                }
                catch (Exception)
                {
                    this.FirstDate = DateTime.Now;
                }
                try
                {
                    this.SecondDate = new DateTime(LevelFile.Dat2Year(), LevelFile.Dat2Month(), LevelFile.Dat2Day(), LevelFile.Dat2Hour(), LevelFile.Dat2Minute(), LevelFile.Dat2Second(), LevelFile.Dat2Millisecond());
                }
                catch (Exception)
                {
                    this.SecondDate = DateTime.Now;
                }
                this.RoundNumber = LevelFile.RNum();
                // The library reports flags as integers, and any nonzero value counts as enabled.
                this.SingleEnabled = LevelFile.IsSingle() != 0;
                this.TeamEnabled = LevelFile.IsTeam() != 0;
                this.GroupId = LevelRecords.Decode(LevelFile.IdString());
                this.LevelCount = LevelFile.LvlCount();
                if (loadLevels)
                {
                    while (LevelFile.LvlNext())
                    {
                        // Each entry is numbered Count+1 before Load, giving 1, 2, 3 in iteration
                        // order, which matches GetLevelNumber.
                        LevelEntry item = new LevelEntry(this);
                        item.SetNumber(this.Levels.Count + 1);
                        item.Load();
                        this.Levels.Add(item);
                        loaded = true;
                    }
                    this.IsListLoaded = true;
                }
                else
                {
                    this.IsListLoaded = false;
                    loaded = true;
                }
                if (this.SingleEnabled)
                {
                    // GetLevelCount returns Levels.Count here, so the table is loaded with 0
                    // levels when loadLevels is false.
                    this.SingleScores = new HighscoreTable2(this.GroupId);
                    this.SingleScores.LoadEntries(true, this.GetLevelCount());
                }
                else
                {
                    this.SingleScores = null;
                }
                if (this.TeamEnabled)
                {
                    this.TeamScores = new HighscoreTable2(this.GroupId);
                    this.TeamScores.LoadEntries(false, this.GetLevelCount());
                }
                else
                {
                    this.TeamScores = null;
                }
            }
        }
        return loaded;
    }

    public string GetFilePath()
    {
        return this.FilePath;
    }

    public string GetGroupTitle()
    {
        return this.GroupTitle;
    }

    public HighscoreTable2 GetTeamScores()
    {
        return this.TeamScores;
    }

    public string GetGroupKey()
    {
        // Appends a fixed suffix to the id, so the key is null-based only in the suffix when no
        // group was loaded.
        return (this.GroupId + StringLookup.Get(-621661053));
    }

    public void Prepare(string path, bool value)
    {
    }

    /// <summary>
    /// Zero-based, unlike GetLevelNumber; e.g. GetLevel(0) returns the level numbered 1.
    /// </summary>
    public LevelEntry GetLevel(int index)
    {
        return this.Levels[index];
    }

    /// <summary>
    /// These accessors take no arguments, and LoadGroup calls them only after LoadLevelGroup has
    /// returned 0.
    /// </summary>
    [DllImport("LevelImport.dll", EntryPoint="dat1Minute")]
    protected static extern short Dat1Minute();
    [DllImport("LevelImport.dll", EntryPoint="dat1Second")]
    protected static extern short Dat1Second();
    [DllImport("LevelImport.dll", EntryPoint="dat1Millisecond")]
    protected static extern short Dat1Millisecond();
    [DllImport("LevelImport.dll", EntryPoint="dat2Year")]
    protected static extern short Dat2Year();
    [DllImport("LevelImport.dll", EntryPoint="dat2Month")]
    protected static extern short Dat2Month();
    [DllImport("LevelImport.dll", EntryPoint="dat2Day")]
    protected static extern short Dat2Day();
    [DllImport("LevelImport.dll", EntryPoint="dat2Hour")]
    protected static extern short Dat2Hour();
    [DllImport("LevelImport.dll", EntryPoint="dat2Minute")]
    protected static extern short Dat2Minute();
    [DllImport("LevelImport.dll", EntryPoint="dat2Second")]
    protected static extern short Dat2Second();
    [DllImport("LevelImport.dll", EntryPoint="dat2Millisecond")]
    protected static extern short Dat2Millisecond();
    [DllImport("LevelImport.dll", EntryPoint="rNum")]
    protected static extern short RNum();
    [DllImport("LevelImport.dll", EntryPoint="isSingle")]
    protected static extern int IsSingle();
    [DllImport("LevelImport.dll", EntryPoint="isTeam")]
    protected static extern int IsTeam();
    [DllImport("LevelImport.dll", EntryPoint="lvlCount")]
    protected static extern int LvlCount();
    [DllImport("LevelImport.dll", EntryPoint="GroupName")]
    protected static extern string GroupName();
    [DllImport("LevelImport.dll", EntryPoint="dat1Year")]
    protected static extern short Dat1Year();
    [DllImport("LevelImport.dll", EntryPoint="dat1Month")]
    protected static extern short Dat1Month();
    [DllImport("LevelImport.dll", EntryPoint="dat1Day")]
    protected static extern short Dat1Day();
    [DllImport("LevelImport.dll", EntryPoint="dat1Hour")]
    protected static extern short Dat1Hour();
    [DllImport("LevelImport.dll", EntryPoint="idString")]
    protected static extern string IdString();
    [DllImport("LevelImport.dll", EntryPoint="lvlFirst")]
    protected static extern bool LvlFirst();
    /// <summary>
    /// LoadGroup creates one LevelEntry each time this returns true and stops at the first false.
    /// </summary>
    [DllImport("LevelImport.dll", EntryPoint="lvlNext")]
    protected static extern bool LvlNext();
    /// <summary>
    /// Takes the path, the load-levels flag, the user name and the password in the order LoadGroup
    /// passes them, and LoadGroup treats 0 as success.
    /// </summary>
    [DllImport("LevelImport.dll", EntryPoint="LoadLevelGroup")]
    protected static extern int LoadLevelGroup(string p0, bool p1, string p2, string p3);
}
