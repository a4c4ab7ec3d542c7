/*
 * Keeps a fixed table of 15 highscore entries, each a name, score and time stored at one index of
 * three parallel arrays. Entries come in by ranked insertion, by copy from native LevelImport.dll
 * calls, or from XML written by SaveEntries, and the getters read slots 0 to 14. All methods share
 * these arrays, so each load overwrites what earlier calls left.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using System.Xml;
using System.Globalization;
using Microsoft.Xna.Framework.Storage;
using System.Windows.Forms;

public sealed class HighscoreTable
{
	[DllImport("LevelImport.dll")]
	protected static extern string HighscoreName(int level, int entry, bool single);
	[DllImport("LevelImport.dll")]
	protected static extern int HighscoreScore(int level, int entry, bool single);
	[DllImport("LevelImport.dll")]
	protected static extern int HighscoreTime(int level, int entry, bool single);
	
	protected string[] names;
	protected int[]    scores;
	protected int[]    times;

	public HighscoreTable()
	{
		names = new string[15];
		scores = new int[15];
		times = new int[15];
		
		this.ResetEntries();
	}
	
	public void ResetEntries()
	{
		for (int i = 0; i < 15; i++)
		{
			names[i] = String.Empty;
			scores[i] = 0;
			times[i] = 0;
		}
	}
	
	/// <summary>
	/// Scans from the top for the first slot whose score is lower, or equal with a stored time not
	/// above the new time, then shifts that slot and the ones below it down one and writes the
	/// entry there. Example: slot 0 holds 500 and slot 1 holds 300 with time 40; inserting 300 with
	/// time 50 stops at slot 1. Returns that slot, or -1 if no slot qualifies.
	/// </summary>
	public int InsertEntry(string name, int score, int time)
	{
		int position = -1; // highscore position

		for (int i = 0; i < 15; i++)
		{
			// new highscorepos found?
			if (scores[i] < score)
			{
				position = i;
				break;
			}
			
			if ((scores[i] == score) && (times[i] <= time))
			{
				position = i; 
				break;
			}
		}

		// fill in new highscore position
		if (position >= 0)
		{
			// move down old highscores
			for (int j = 13; j >= position; j--)
			{
				// Runs from slot 13 upward so each entry is copied before it is overwritten. The
				// old slot 14 entry is dropped, and for position 14 nothing moves.
				names[j + 1] = names[j];
				scores[j + 1] = scores[j];
				times[j + 1] = times[j];
			}
			
			// fill in new highscore 
			names[position] = name;
			scores[position] = score;
			times[position] = time;
		}
		
		return position;
	}
	
	/// <summary>
	/// The native calls number entries 1 to 15, which are stored here at 0 to 14.
	/// </summary>
	public void LoadNativeEntries(int level, bool single)
	{
		for (int i = 0; i < 15; i++)
		{
			names[i] = HighscoreName(level, (i + 1), single);
			scores[i] = HighscoreScore(level, (i + 1), single);
			times[i] = HighscoreTime(level, (i + 1), single);
		}
	}

	/// <summary>
	/// Writes three sibling elements per slot, each tagged with its 0-based slot as the highscore
	/// attribute. Invariant culture keeps the numbers parseable by LoadEntries.
	/// </summary>
	public void SaveEntries(XmlDocument doc, XmlNode parent)
	{
		for (int i = 0; i < 15; i++)
		{
			XmlAttribute attribute;

			XmlNode nameNode = doc.CreateNode(XmlNodeType.Element, "name", string.Empty);
			nameNode.InnerText = names[i];
			attribute = doc.CreateAttribute("highscore");
			attribute.Value = i.ToString(CultureInfo.InvariantCulture);
			nameNode.Attributes.Append(attribute);
			parent.AppendChild(nameNode);

			XmlNode scoreNode = doc.CreateNode(XmlNodeType.Element, "score", string.Empty);
			scoreNode.InnerText = scores[i].ToString(CultureInfo.InvariantCulture);
			attribute = doc.CreateAttribute("highscore");
			attribute.Value = i.ToString(CultureInfo.InvariantCulture);
			scoreNode.Attributes.Append(attribute);
			parent.AppendChild(scoreNode);

			XmlNode timeNode = doc.CreateNode(XmlNodeType.Element, "time", string.Empty);
			timeNode.InnerText = times[i].ToString(CultureInfo.InvariantCulture);
			attribute = doc.CreateAttribute("highscore");
			attribute.Value = i.ToString(CultureInfo.InvariantCulture);
			timeNode.Attributes.Append(attribute);
			parent.AppendChild(timeNode);
		}
	}

	/// <summary>
	/// Matches attribute and element names case-insensitively. Nodes without a highscore attribute
	/// are skipped, and slots absent from the XML keep their prior values. An index above 14 throws
	/// IndexOutOfRangeException, and non-numeric text throws FormatException.
	/// </summary>
	public void LoadEntries(XmlDocument doc, XmlNode parent)
	{
		foreach (XmlNode node in parent)
		{
			int position = -1;

			foreach (XmlAttribute attribute in node.Attributes)
			{
				if (string.Compare(attribute.Name, "highscore", true) == 0)
				{
					position = Convert.ToInt16(attribute.Value, CultureInfo.InvariantCulture);
				}
			}

			if (position >= 0)
			{
				if (string.Compare(node.Name, "name", true) == 0)
				{
					names[position] = node.InnerText;
				}
				else if (string.Compare(node.Name, "score", true) == 0)
				{
					scores[position] = Convert.ToInt32(node.InnerText, CultureInfo.InvariantCulture);
				}
				else if (string.Compare(node.Name, "time", true) == 0)
				{
					times[position] = Convert.ToInt32(node.InnerText, CultureInfo.InvariantCulture);
				}
			}
		}
	}

	public string GetName(int index)
	{
		return names[index];
	}

	public int GetScore(int index)
	{
		return scores[index];
	}

	public int GetTime(int index)
	{
		return times[index];
	}
}
