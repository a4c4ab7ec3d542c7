using System;
using System.Collections.Generic;
using System.IO;

public sealed class LevelCatalog
{
	protected GameSettings Settings;
	protected System.Collections.Generic.List<LevelImporter> ProfileLevels;
	protected System.Collections.Generic.List<LevelImporter> ArchiveLevels;

	protected LevelImporter SelectedLevel;
	protected LevelImporter SelectedArchive;

	public LevelCatalog(GameSettings settings, bool load)
	{
		this.Settings = settings;
		this.ProfileLevels = new System.Collections.Generic.List<LevelImporter>();
		this.ArchiveLevels = new System.Collections.Generic.List<LevelImporter>();
		this.Reload();
		this.SelectedLevel = this.FindEntry(this.Settings.LanguageName);
		if (this.SelectedLevel != null)
		{
			if (!this.SelectedLevel.GetSingleEnabled())
			{
				this.SelectedLevel = null;
			}
			else
			{
				if (load)
				{
					this.SelectedLevel.TryLoad(this.Settings.Options.nm(), this.Settings.Options.nn());
				}
			}
		}
		this.SelectedArchive = this.FindEntry(this.Settings.LanguageTag);
		if (this.SelectedArchive != null)
		{
			if (!this.SelectedArchive.GetTeamEnabled())
			{
				this.SelectedArchive = null;
			}
			else
			{
				if (load)
				{
					this.SelectedArchive.TryLoad(this.Settings.Options.nm(), this.Settings.Options.nn());
				}
			}
		}
		int levelLimit = this.Settings.GetHandicap(this.Settings.LanguageName);
		if (this.Settings.Level > levelLimit)
		{
			this.Settings.Level = levelLimit;
		}
		int stageLimit = this.Settings.GetHandicap(this.Settings.LanguageTag);
		if (this.Settings.Stage > stageLimit)
		{
			this.Settings.Stage = stageLimit;
		}
	}

	protected static int CompareEntries(LevelImporter first, LevelImporter second)
	{
		if (first == null || first.GetGroupName() == null)
		{
			if (second == null || second.GetGroupName() == null)
			{
				return 0;
			}
			return -1;
		}
		else
		{
			if (second == null || second.GetGroupName() == null)
			{
				return 1;
			}
			return first.GetGroupName().CompareTo(second.GetGroupName());
		}
	}

	public static string GetDataFolder()
	{
		string path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Duck Game");
		if (!System.IO.Directory.Exists(path))
		{
			System.IO.Directory.CreateDirectory(path);
		}
		return path;
	}

	public void Reload()
	{
		this.ProfileLevels.Clear();
		this.ArchiveLevels.Clear();
		System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(LevelCatalog.GetDataFolder());
		if (folder.Exists)
		{
			System.IO.FileInfo[] files = folder.GetFiles("*.map");
			System.IO.FileInfo[] array = files;
			for (int i = 0; i < array.Length; i++)
			{
				System.IO.FileInfo file = array[i];
				this.AddFile(file);
			}
		}
		folder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Content", "Maps"));
		if (folder.Exists)
		{
			System.IO.FileInfo[] files = folder.GetFiles("*.map");
			System.IO.FileInfo[] array = files;
			for (int i = 0; i < array.Length; i++)
			{
				System.IO.FileInfo contentFile = array[i];
				this.AddFile(contentFile);
			}
		}
		this.ProfileLevels.Sort(new Comparison<LevelImporter>(CompareEntries));
		this.ArchiveLevels.Sort(new Comparison<LevelImporter>(CompareEntries));
	}

	private LevelImporter AddFile(FileInfo file)
	{
		LevelImporter entry = new LevelImporter(System.DateTime.Now);
		if (entry.LoadLevels(file.FullName, false, this.Settings.Options.nm(), this.Settings.Options.nn()))
		{
            if (entry.GetId() == "Crafted" || entry.GetId() == "Vanilla" || entry.GetId() == StringTable.Get(-1538285207) || this.Settings.Options.bob())
			{
				List<LevelImporter> levels = this.ProfileLevels;
				for (int i = 0; i < levels.Count; i++)
				{
					LevelImporter existing = levels[i];
					if (existing.GetId() == entry.GetId())
					{
						return existing;
					}
				} levels = this.ArchiveLevels;
				for (int i = 0; i < levels.Count; i++)
				{
					LevelImporter existingArchive = levels[i];
					if (existingArchive.GetId() == entry.GetId())
					{
						return existingArchive;
					}
				}
				if (entry.GetSingleEnabled())
				{
					this.ProfileLevels.Add(entry);
				}
				if (entry.GetTeamEnabled())
				{
					this.ArchiveLevels.Add(entry);
				}
			}
			return entry;
		}
		return null;
	}

	public LevelImporter LoadEntry(FileInfo file, bool load)
	{
		LevelImporter entry = this.AddFile(file);
		if (entry != null)
		{
			if (load)
			{
				entry.TryLoad(this.Settings.Options.nm(), this.Settings.Options.nn());
			}
		}
		return entry;
	}

	public string GetEntryName(FileInfo file)
	{
		LevelImporter entry = new LevelImporter(System.DateTime.Now);
		if (entry.LoadLevels(file.FullName, false, this.Settings.Options.nm(), this.Settings.Options.nn()))
		{
			return entry.GetId();
		}
		return string.Empty;
	}

	public void RemoveEntry(LevelImporter entry)
	{
		if (this.SelectedLevel == entry)
		{
			this.SelectedLevel = null;
		}
		this.ProfileLevels.Remove(entry);
		if (this.SelectedArchive == entry)
		{
			this.SelectedArchive = null;
		}
		this.ArchiveLevels.Remove(entry);
	}

	public LevelImporter FindEntry(string id)
	{
		List<LevelImporter> levels = this.ProfileLevels;
		for (int i = 0; i < levels.Count; i++)
		{
			LevelImporter entry = levels[i];
			if (entry.GetId() == id)
			{
				return entry;
			}
		} levels = this.ArchiveLevels;
		for (int i = 0; i < levels.Count; i++)
		{
			LevelImporter archiveEntry = levels[i];
			if (archiveEntry.GetId() == id)
			{
				return archiveEntry;
			}
		}
		return null;
	}

	public LevelImporter GetSelectedLevel()
	{
		return this.SelectedLevel;
	}

	public void SetSelectedLevel(LevelImporter level)
	{
		this.SelectedLevel = level;
		this.Settings.LanguageName = level.GetId();
		this.SelectedLevel.LoadLevels(this.SelectedLevel.GetFilePath(), true, this.Settings.Options.nm(), this.Settings.Options.nn());
		this.Settings.Level = this.GetSelectedLevelIndex();
	}

	public LevelImporter GetSelectedArchive()
	{
		return this.SelectedArchive;
	}

	public void SetSelectedArchive(LevelImporter archive)
	{
		this.SelectedArchive = archive;
		this.Settings.LanguageTag = archive.GetId();
		this.SelectedArchive.LoadLevels(this.SelectedArchive.GetFilePath(), true, this.Settings.Options.nm(), this.Settings.Options.nn());
		this.Settings.Stage = this.GetSelectedArchiveIndex();
	}

	public string GetSelectedLevelName()
	{
		if (this.SelectedLevel != null)
		{
			return this.SelectedLevel.GetId();
		}
		return string.Empty;
	}

	public void SelectLevelByName(string id)
	{
		this.SelectedLevel = this.FindEntry(id);
	}

	public string GetSelectedArchiveName()
	{
		if (this.SelectedArchive != null)
		{
			return this.SelectedArchive.GetId();
		}
		return string.Empty;
	}

	public void SelectArchiveByName(string id)
	{
		this.SelectedArchive = this.FindEntry(id);
	}

	public int GetSelectedLevelIndex()
	{
		return this.Settings.GetHandicap(this.Settings.LanguageName);
	}

	public int GetSelectedArchiveIndex()
	{
		return this.Settings.GetHandicap(this.Settings.LanguageTag);
	}

	public System.Collections.Generic.List<LevelImporter> GetProfileLevels()
	{
		return this.ProfileLevels;
	}

	public System.Collections.Generic.List<LevelImporter> GetArchiveLevels()
	{
		return this.ArchiveLevels;
	}

	public bool HasEntry(string id)
	{
		return this.FindEntry(id) != null;
	}
} // LevelCatalog
