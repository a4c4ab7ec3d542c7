/*
 * Keeps a catalog of level files in two lists, one for single-player and one for team play, along
 * with the current selection in each list. Reload scans .map files from a per-machine data folder
 * and then from the bundled Content/Maps folder. Each file passes through AddFile, which parses
 * it, filters and deduplicates it by id, and adds it to one or both lists; both lists are then
 * sorted by group name. Selections are tied to the group ids and the Level and Stage values in the
 * shared GameSettings. The constructor restores and clamps these values, and the setters write
 * them back.
 */
using System;
using System.Collections.Generic;
using System.IO;

public sealed class LevelCatalog
{
	/// <summary>
	/// Shared settings object. The catalog reads saved group ids and option values from it, and
	/// writes back group ids, Level and Stage.
	/// </summary>
	protected GameSettings Settings;
	protected System.Collections.Generic.List<LevelImporter> SingleGroups;
	protected System.Collections.Generic.List<LevelImporter> TeamGroups;

	/// <summary>
	/// Null when nothing is selected, or when the saved id was not found or is not enabled for that
	/// mode.
	/// </summary>
	protected LevelImporter SelectedSingle;
	protected LevelImporter SelectedTeam;

	public LevelCatalog(GameSettings settings, bool load)
	{
		this.Settings = settings;
		this.SingleGroups = new System.Collections.Generic.List<LevelImporter>();
		this.TeamGroups = new System.Collections.Generic.List<LevelImporter>();
		// Reload has to run first, because FindEntry only searches the lists that Reload fills.
		this.Reload();
		// FindEntry also searches the team list, so the enabled check below drops a team-only
		// entry found under the single-player id.
		this.SelectedSingle = this.FindEntry(this.Settings.SingleGroup);
		if (this.SelectedSingle != null)
		{
			if (!this.SelectedSingle.GetSingleEnabled())
			{
				this.SelectedSingle = null;
			}
			else
			{
				if (load)
				{
					this.SelectedSingle.TryLoad(this.Settings.Options.nm(), this.Settings.Options.nn());
				}
			}
		}
		this.SelectedTeam = this.FindEntry(this.Settings.TeamGroup);
		if (this.SelectedTeam != null)
		{
			if (!this.SelectedTeam.GetTeamEnabled())
			{
				this.SelectedTeam = null;
			}
			else
			{
				if (load)
				{
					this.SelectedTeam.TryLoad(this.Settings.Options.nm(), this.Settings.Options.nn());
				}
			}
		}
		// Clamps each saved value to the limit GetHandicap gives for its saved group. For example,
		// a saved Level of 7 with a limit of 4 becomes 4, while lower values are kept.
		int levelLimit = this.Settings.GetHandicap(this.Settings.SingleGroup);
		if (this.Settings.Level > levelLimit)
		{
			this.Settings.Level = levelLimit;
		}
		int stageLimit = this.Settings.GetHandicap(this.Settings.TeamGroup);
		if (this.Settings.Stage > stageLimit)
		{
			this.Settings.Stage = stageLimit;
		}
	}

	/// <summary>
	/// Entries that are null or have no group name sort before named ones and are equal to each
	/// other. Named entries compare with the culture-sensitive string.CompareTo.
	/// </summary>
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

	/// <summary>
	/// Creates the folder if it is missing, so callers always receive a path that exists.
	/// </summary>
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
		this.SingleGroups.Clear();
		this.TeamGroups.Clear();
		// The user data folder is scanned before the bundled maps, and AddFile keeps the first
		// entry seen for an id. A user file therefore wins over a bundled file with the same id.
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
		// Sorting only after both scans keeps file order from deciding list order.
		this.SingleGroups.Sort(new Comparison<LevelImporter>(CompareEntries));
		this.TeamGroups.Sort(new Comparison<LevelImporter>(CompareEntries));
	}

	private LevelImporter AddFile(FileInfo file)
	{
		LevelImporter entry = new LevelImporter(System.DateTime.Now);
		// A file that fails to parse gives null. A fresh importer is built even when the id is
		// already listed.
		if (entry.LoadLevels(file.FullName, false, this.Settings.Options.nm(), this.Settings.Options.nn()))
		{
            // Only entries with one of these three ids are listed unless the option flag is true.
            // Other parsed entries are returned to the caller but not added.
            if (entry.GetId() == "Crafted" || entry.GetId() == "Vanilla" || entry.GetId() == StringTable.Get(-1538285207) || this.Settings.Options.bob())
			{
				List<LevelImporter> levels = this.SingleGroups;
				// If the id already appears in either list, the listed entry is returned and the
				// new one is discarded.
				for (int i = 0; i < levels.Count; i++)
				{
					LevelImporter existing = levels[i];
					if (existing.GetId() == entry.GetId())
					{
						return existing;
					}
				} levels = this.TeamGroups;
				for (int i = 0; i < levels.Count; i++)
				{
					LevelImporter existingTeam = levels[i];
					if (existingTeam.GetId() == entry.GetId())
					{
						return existingTeam;
					}
				}
				// An entry enabled for both modes goes into both lists as the same object. An
				// entry enabled for neither is returned but listed nowhere.
				if (entry.GetSingleEnabled())
				{
					this.SingleGroups.Add(entry);
				}
				if (entry.GetTeamEnabled())
				{
					this.TeamGroups.Add(entry);
				}
			}
			return entry;
		}
		return null;
	}

	/// <summary>
	/// AddFile may return an entry that was already listed, so TryLoad can run on that entry rather
	/// than on one parsed from this file.
	/// </summary>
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

	/// <summary>
	/// Parses the file only to read its id, adds nothing, and returns an empty string if the parse
	/// fails.
	/// </summary>
	public string GetEntryName(FileInfo file)
	{
		LevelImporter entry = new LevelImporter(System.DateTime.Now);
		if (entry.LoadLevels(file.FullName, false, this.Settings.Options.nm(), this.Settings.Options.nn()))
		{
			return entry.GetId();
		}
		return string.Empty;
	}

	/// <summary>
	/// Clears any selection that points at the entry and removes it from both lists. An entry that
	/// is not listed is ignored by List.Remove.
	/// </summary>
	public void RemoveEntry(LevelImporter entry)
	{
		if (this.SelectedSingle == entry)
		{
			this.SelectedSingle = null;
		}
		this.SingleGroups.Remove(entry);
		if (this.SelectedTeam == entry)
		{
			this.SelectedTeam = null;
		}
		this.TeamGroups.Remove(entry);
	}

	/// <summary>
	/// Matches the id exactly, searching the single list first and then the team list. The first
	/// match wins; null means not found.
	/// </summary>
	public LevelImporter FindEntry(string id)
	{
		List<LevelImporter> levels = this.SingleGroups;
		for (int i = 0; i < levels.Count; i++)
		{
			LevelImporter entry = levels[i];
			if (entry.GetId() == id)
			{
				return entry;
			}
		} levels = this.TeamGroups;
		for (int i = 0; i < levels.Count; i++)
		{
			LevelImporter teamEntry = levels[i];
			if (teamEntry.GetId() == id)
			{
				return teamEntry;
			}
		}
		return null;
	}

	public LevelImporter GetSelectedSingle()
	{
		return this.SelectedSingle;
	}

	/// <summary>
	/// Settings.SingleGroup must be set before the index is read, because GetSelectedSingleIndex
	/// takes the group id from settings. A null level throws at GetId.
	/// </summary>
	public void SetSelectedSingle(LevelImporter level)
	{
		this.SelectedSingle = level;
		this.Settings.SingleGroup = level.GetId();
		this.SelectedSingle.LoadLevels(this.SelectedSingle.GetFilePath(), true, this.Settings.Options.nm(), this.Settings.Options.nn());
		this.Settings.Level = this.GetSelectedSingleIndex();
	}

	public LevelImporter GetSelectedTeam()
	{
		return this.SelectedTeam;
	}

	public void SetSelectedTeam(LevelImporter team)
	{
		this.SelectedTeam = team;
		this.Settings.TeamGroup = team.GetId();
		this.SelectedTeam.LoadLevels(this.SelectedTeam.GetFilePath(), true, this.Settings.Options.nm(), this.Settings.Options.nn());
		this.Settings.Stage = this.GetSelectedTeamIndex();
	}

	public string GetSelectedSingleName()
	{
		if (this.SelectedSingle != null)
		{
			return this.SelectedSingle.GetId();
		}
		return string.Empty;
	}

	/// <summary>
	/// Does not update settings, reparse the file or check the enabled flag. An unknown id clears
	/// the selection.
	/// </summary>
	public void SelectSingleByName(string id)
	{
		this.SelectedSingle = this.FindEntry(id);
	}

	public string GetSelectedTeamName()
	{
		if (this.SelectedTeam != null)
		{
			return this.SelectedTeam.GetId();
		}
		return string.Empty;
	}

	public void SelectTeamByName(string id)
	{
		this.SelectedTeam = this.FindEntry(id);
	}

	/// <summary>
	/// Uses the group id stored in settings, not the selected entry, so the result can differ after
	/// SelectSingleByName.
	/// </summary>
	public int GetSelectedSingleIndex()
	{
		return this.Settings.GetHandicap(this.Settings.SingleGroup);
	}

	public int GetSelectedTeamIndex()
	{
		return this.Settings.GetHandicap(this.Settings.TeamGroup);
	}

	/// <summary>
	/// Returns the live list, so changes made by the caller alter the catalog.
	/// </summary>
	public System.Collections.Generic.List<LevelImporter> GetSingleGroups()
	{
		return this.SingleGroups;
	}

	public System.Collections.Generic.List<LevelImporter> GetTeamGroups()
	{
		return this.TeamGroups;
	}

	public bool HasEntry(string id)
	{
		return this.FindEntry(id) != null;
	}
} // LevelCatalog
