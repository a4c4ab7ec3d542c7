using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.Globalization;
using System.IO;

public sealed class HighscoreTable2 {
	// protected members
	protected string LevelName;
	protected List<HighscoreTable> Entries;
	protected string LevelPath;
	protected string PrimaryFilePath;
	protected string SecondaryFilePath;
	// public methods
	public HighscoreTable2(string name){
		LevelName = name;
		Entries = new List<HighscoreTable>();
		LevelPath =   Path.Combine(StringLookup.Get(-621660715), Path.Combine(StringLookup.Get(-621660736), LevelName+StringLookup.Get(-621659594)));
		PrimaryFilePath =   Path.Combine(GetSaveDirectory(), LevelName+StringLookup.Get(-621659614));
		SecondaryFilePath =   Path.Combine(GetSaveDirectory(), LevelName+StringLookup.Get(-621659601));
	}
	#region imports
	[DllImport("LevelImport.dll", EntryPoint = "LoadHighscore")] 
	protected static extern int LoadHighscore(string importPath); 
	[DllImport("LevelImport.dll", EntryPoint = "HighscoreCount")] 
	protected static extern int HighscoreCount(); 
	#endregion
	#region export local stuff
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
		return Entries[index];
	}
	public bool LoadEntries(bool file10Format, int interpretedItems){
		bool loadPS = false;
		if(file10Format){
			loadPS = File.Exists(PrimaryFilePath);
		} else {
			loadPS = File.Exists(SecondaryFilePath);
		}
		bool success;
	
		if( loadPS ) {
			success = ReadEntries( file10Format );
		} else {
			success = (this.FetchNativeEntries(file10Format)==0);				
		}
		if( Entries.Count < interpretedItems ) {
			for( int i = Entries.Count; i < interpretedItems; i++ ) {
				HighscoreTable tmpStat = new HighscoreTable();
				Entries.Add(tmpStat);
			}
		}
		return success;
	}
	// load/save
	public bool SaveEntries(bool file10Format) {
		XmlDocument doc = new XmlDocument();
		XmlNode hsNode = doc.CreateNode(XmlNodeType.Element, StringLookup.Get(-621659636), string.Empty);
		XmlNode fileNode = doc.CreateNode(XmlNodeType.Element, StringLookup.Get(-621659549), string.Empty);
		fileNode.InnerText = LevelName;
		hsNode.AppendChild(fileNode);
		XmlNode numPSNode = doc.CreateNode(XmlNodeType.Element, StringLookup.Get(-621659539), string.Empty);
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
		try {
			if( file10Format ) {
				doc.Save(PrimaryFilePath);
				GameSettings.GrantUsersFileAccess(PrimaryFilePath);
			} else {
				doc.Save(SecondaryFilePath);
				GameSettings.GrantUsersFileAccess(SecondaryFilePath);
			}
			return true;
		} catch {
			return false;
		}
	}
	public bool ReadEntries( bool file10Format ) {
		// clear old entries
		Entries.Clear(); 
		try {
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			if( file10Format ) {
				doc.Load(PrimaryFilePath);
			} else {
				doc.Load(SecondaryFilePath);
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
							if(LevelName!=innerNode.InnerText){
								return false;
							}
						// determine amount of players
						} else if( string.Compare( innerNode.Name, StringLookup.Get(-621659539), true ) == 0 ) {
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
	public int FetchNativeEntries( bool file10Format ) {
		int ret = LoadHighscore(LevelPath);
		if( ret == 0 ) {
			Entries.Clear();
			int numStats = HighscoreCount();
			for(int i = 0; i < numStats; i++ ) {
				HighscoreTable stats = new HighscoreTable();
				stats.LoadScores( i, file10Format );
				Entries.Add( stats );
			}
		}
		return ret;
	}		
}
