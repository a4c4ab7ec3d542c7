/*
 * Keeps a level's list of HighscoreTable entries and moves it between an XML save file and a
 * native import library. The constructor fixes three paths from the level name: a native import
 * path and two save files, single and team, under GetSaveDirectory. LoadEntries reads the matching
 * save file when it exists, otherwise fills the list from LoadHighscore and HighscoreCount. It
 * then pads the list to the requested length. SaveEntries writes the list back as XML, and
 * ReadEntries parses that same layout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.Globalization;
using System.IO;

public sealed class HighscoreTable2 {
	// protected members
	protected string LevelName;
	/// <summary>
	/// An entry's list position is written as its index attribute and used to place it again on
	/// read.
	/// </summary>
	protected List<HighscoreTable> Entries;
	protected string ImportPath;
	protected string SingleFilePath;
	protected string TeamFilePath;
	// public methods
	public HighscoreTable2(string name){
		LevelName = name;
		Entries = new List<HighscoreTable>();
		ImportPath =   Path.Combine(StringLookup.Get(-621660715), Path.Combine(StringLookup.Get(-621660736), LevelName+StringLookup.Get(-621659594)));
		// GetSaveDirectory creates its folder as a side effect, so constructing an instance
		// already touches the file system.
		SingleFilePath =   Path.Combine(GetSaveDirectory(), LevelName+StringLookup.Get(-621659614));
		TeamFilePath =   Path.Combine(GetSaveDirectory(), LevelName+StringLookup.Get(-621659601));
	}
	#region imports
	/// <summary>
	/// FetchNativeEntries treats a return of 0 from LoadHighscore as success, and only then asks
	/// HighscoreCount how many entries to load.
	/// </summary>
	[DllImport("LevelImport.dll", EntryPoint = "LoadHighscore")] 
	protected static extern int LoadHighscore(string importPath); 
	[DllImport("LevelImport.dll", EntryPoint = "HighscoreCount")] 
	protected static extern int HighscoreCount(); 
	#endregion
	#region export local stuff
	/// <summary>
	/// The folder sits under CommonApplicationData and is created if missing, so any call may throw
	/// when creation fails.
	/// </summary>
	public static string GetSaveDirectory(){
		string path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),StringLookup.Get(-621659624)),StringLookup.Get(-621660736) );	
		if( !Directory.Exists(path) ) {
			Directory.CreateDirectory(path);
		}
		return path;	
	}
	#endregion
	// public members
	public HighscoreTable GetEntry( int index ) {
		// This throws for an out-of-range index; LoadEntries padding to levelCount keeps indexes
		// below levelCount valid.
		return Entries[index];
	}
	public bool LoadEntries(bool single, int levelCount){
		bool exists = false;
		if(single){
			exists = File.Exists(SingleFilePath);
		} else {
			exists = File.Exists(TeamFilePath);
		}
		bool success;
	
		// An existing save file takes precedence over the native import, even if reading it fails.
		if( exists ) {
			success = ReadEntries( single );
		} else {
			success = (this.FetchNativeEntries(single)==0);				
		}
		// This only grows the list: a file with 3 entries and levelCount 5 gains 2 blank tables,
		// while surplus entries are kept. Padding happens even when loading failed.
		if( Entries.Count < levelCount ) {
			for( int i = Entries.Count; i < levelCount; i++ ) {
				HighscoreTable tmpStat = new HighscoreTable();
				Entries.Add(tmpStat);
			}
		}
		return success;
	}
	// load/save
	public bool SaveEntries(bool single) {
		XmlDocument doc = new XmlDocument();
		XmlNode hsNode = doc.CreateNode(XmlNodeType.Element, StringLookup.Get(-621659636), string.Empty);
		XmlNode fileNode = doc.CreateNode(XmlNodeType.Element, StringLookup.Get(-621659549), string.Empty);
		fileNode.InnerText = LevelName;
		hsNode.AppendChild(fileNode);
		XmlNode numPSNode = doc.CreateNode(XmlNodeType.Element, StringLookup.Get(-621659539), string.Empty);
		// ReadEntries uses this count to pre-create that many entries before filling them by
		// index.
		numPSNode.InnerText = Entries.Count.ToString( CultureInfo.InvariantCulture );
		hsNode.AppendChild( numPSNode );
		XmlNode psCollectionNode = doc.CreateNode( XmlNodeType.Element, StringLookup.Get(-621659559), string.Empty );
		int index=0;
		foreach( HighscoreTable playerStat in Entries ) {
			XmlNode psNode = doc.CreateNode( XmlNodeType.Element, StringLookup.Get(-621659579), string.Empty );
			XmlAttribute indexAtt = doc.CreateAttribute( StringLookup.Get(-621659471) );
			indexAtt.Value = index.ToString( CultureInfo.InvariantCulture );
			psNode.Attributes.Append( indexAtt );
			playerStat.WriteXml( doc, psNode );
			psCollectionNode.AppendChild( psNode );
			index++;
		}
		hsNode.AppendChild( psCollectionNode );
		doc.AppendChild( hsNode );
		// Failures from saving or granting access are reported as false rather than thrown.
		try {
			if( single ) {
				doc.Save(SingleFilePath);
				GameSettings.GrantUsersFileAccess(SingleFilePath);
			} else {
				doc.Save(TeamFilePath);
				GameSettings.GrantUsersFileAccess(TeamFilePath);
			}
			return true;
		} catch {
			return false;
		}
	}
	public bool ReadEntries( bool single ) {
		// clear old entries
		Entries.Clear(); 
		try {
			XmlDocument doc = new XmlDocument();
			// With no resolver, loading fetches no external DTDs or entities.
			doc.XmlResolver = null;
			if( single ) {
				doc.Load(SingleFilePath);
			} else {
				doc.Load(TeamFilePath);
			}
			foreach( XmlNode outerNode in doc.ChildNodes ) {
				// find the root node
				if( string.Compare( outerNode.Name, StringLookup.Get(-621659636), true ) == 0 ) {
					// parse all childs of this node
					int numPS = 0;
					XmlNode psCollectionNode = null;
					foreach( XmlNode innerNode in outerNode ) {
						// make sure this is for the right file
						if( string.Compare( innerNode.Name, StringLookup.Get(-621659549), true ) == 0 )
						{
							// A file written for another level is rejected, leaving the list
							// empty, because entries are only added after this loop.
							if(LevelName!=innerNode.InnerText){
								return false;
							}
						// determine amount of players
						} else if( string.Compare( innerNode.Name, StringLookup.Get(-621659539), true ) == 0 ) {
							// Counts outside the Int16 range, or non-numeric text, throw and end
							// in a false return.
							numPS = Convert.ToInt16( innerNode.InnerText, CultureInfo.InvariantCulture );
						// remember the playerstats collection node
						} else if( string.Compare( innerNode.Name, StringLookup.Get(-621659559), true ) == 0 ) {
							psCollectionNode = innerNode;
						}
					}
					// read all player stats
					if( (numPS > 0) && (psCollectionNode != null) ) {
						// put new entries into list
						for( int i=0;i<numPS;i++ ) {
							HighscoreTable tmpStat = new HighscoreTable();
							Entries.Add( tmpStat );
						}
						foreach( XmlNode psNode in psCollectionNode ) {
							foreach( XmlAttribute attr in psNode.Attributes ) {
								if( string.Compare( attr.Name, StringLookup.Get(-621659471), true ) == 0 ) {
									// An index at or beyond the stored count throws, which gives a
									// false return with the blank entries left in place. A
									// repeated index reads into the same entry again.
									int index = Convert.ToInt16( attr.Value, CultureInfo.InvariantCulture );
									Entries[index].ReadXml(doc, psNode);
								}
							}
						}
					}
				}
			}
			return true;
		} catch {
			return false;
		}
	}				
	// original load
	public int FetchNativeEntries( bool single ) {
		int ret = LoadHighscore(ImportPath);
		// A non-zero result leaves the current list untouched and is passed back to the caller.
		if( ret == 0 ) {
			Entries.Clear();
			int numStats = HighscoreCount();
			for(int i = 0; i < numStats; i++ ) {
				HighscoreTable stats = new HighscoreTable();
				stats.LoadScores( i, single );
				Entries.Add( stats );
			}
		}
		return ret;
	}		
}
