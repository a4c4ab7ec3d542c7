/*
 * Keeps a fixed table of 15 high-score rows as three parallel arrays of name, score and time,
 * ordered from best to worst. InsertScore keeps that order when a new result is added. LoadScores
 * fills the rows from a native library. WriteXml and ReadXml save and restore the rows as XML
 * elements that carry a row-index attribute.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml;

public sealed class HighscoreTable
{
	/// <summary>
	/// All three arrays get 15 slots, and every row starts with an empty name, score 0 and time 0,
	/// so any positive score can enter an unused row.
	/// </summary>
	public HighscoreTable()
	{
		PlayerNames = new string[15];
		Scores = new int[15];
		Times = new int[15];
		for (int i = 0; i < 15; i++)
		{
			PlayerNames[i] = string.Empty;
			Scores[i] = 0;
			Times[i] = 0;
		}
	}

	/// <summary>
	/// Clears the rows in place to the same state the constructor leaves them in. ReadXml only
	/// overwrites rows present in its input, so clearing first keeps older rows from surviving a
	/// partial load.
	/// </summary>
	public void Reset()
	{
		for (int i = 0; i < 15; i++)
		{
			PlayerNames[i] = string.Empty;
			Scores[i] = 0;
			Times[i] = 0;
		}
	}

	/// <summary>
	/// Finds the first row the new result should precede: a row with a lower score, or an equal
	/// score whose time is at most the new time. Example: rows 500/10, 300/60, 300/40; inserting
	/// 300/50 skips row 1 (60 &gt; 50) and lands at index 2. Returns that index, or -1 if the
	/// result ranks below all 15 rows and nothing changes.
	/// </summary>
	public int InsertScore(string name, int score, int time)
	{
		int n = -1;

		for (int i = 0; i < 15; i++)
		{
			if (Scores[i] < score)
			{
				n = i;
				break;
			}

			if (Scores[i] == score)
			{
				if (Times[i] <= time)
				{
					n = i;
					break;
				}
			}
		}

		if (n >= 0)
		{
			// Copies from the bottom up so each row is moved before it is overwritten. The old row
			// 14 is lost, and rows n through 13 move down by one.
			for (int i = 13; i >= n; i--)
			{
				PlayerNames[i + 1] = PlayerNames[i];
				Scores[i + 1] = Scores[i];
				Times[i + 1] = Times[i];
			}

			PlayerNames[n] = name;
			Scores[n] = score;
			Times[n] = time;
		}

		return n;
	}

	[DllImport("LevelImport.dll")]
	protected static extern string HighscoreName(int level, int entry, bool single);

	[DllImport("LevelImport.dll")]
	protected static extern int HighscoreScore(int level, int entry, bool single);

	[DllImport("LevelImport.dll")]
	protected static extern int HighscoreTime(int level, int entry, bool single);

	public void LoadScores(int level, bool single)
	{
		for (int i = 0; i < 15; i++)
		{
			// The native calls number entries from 1, so row i reads entry i + 1.
			PlayerNames[i] = HighscoreName(level, i + 1, single);
			Scores[i] = HighscoreScore(level, i + 1, single);
			Times[i] = HighscoreTime(level, i + 1, single);
		}
	}

	public void WriteXml(XmlDocument doc, XmlNode p)
	{
		for (int i = 0; i < 15; i++)
		{
			// Each row writes three sibling elements under p, and each element carries the same
			// attribute holding the 0-based row index, so ReadXml can match them regardless of
			// their order.
			XmlNode ndNam = doc.CreateNode(XmlNodeType.Element, StringLookup.Get(-621668568), "");
			ndNam.InnerText = PlayerNames[i];
			XmlAttribute att = doc.CreateAttribute(StringLookup.Get(-621659471));
			att.Value = i.ToString(CultureInfo.InvariantCulture);
			ndNam.Attributes.Append(att);
			p.AppendChild(ndNam);

			XmlNode ndSor = doc.CreateNode(XmlNodeType.Element, StringLookup.Get(-621668426), "");
			ndSor.InnerText = Scores[i].ToString(CultureInfo.InvariantCulture);
			att = doc.CreateAttribute(StringLookup.Get(-621659471));
			att.Value = i.ToString(CultureInfo.InvariantCulture);
			ndSor.Attributes.Append(att);
			p.AppendChild(ndSor);

			XmlNode ndTim = doc.CreateNode(XmlNodeType.Element, StringLookup.Get(-621668446), "");
			ndTim.InnerText = Times[i].ToString(CultureInfo.InvariantCulture);
			att = doc.CreateAttribute(StringLookup.Get(-621659471));
			att.Value = i.ToString(CultureInfo.InvariantCulture);
			ndTim.Attributes.Append(att);
			p.AppendChild(ndTim);
		}
	}

	public void ReadXml(XmlDocument doc, XmlNode p)
	{
		int no;

		// Element and attribute names are matched case-insensitively. If several matching
		// attributes exist, the last one sets the row. Elements without the attribute, or with
		// other names, are ignored, and rows that have no element keep their current values.
		foreach (XmlNode n in p)
		{
			no = -1;
			foreach (XmlAttribute att in n.Attributes)
				if (string.Compare(att.Name, StringLookup.Get(-621659471), true) == 0)
					no = System.Convert.ToInt16(att.Value, CultureInfo.InvariantCulture);
			// [Null-Daten werden nicht behandelt]
			if (no < 0)
				continue;
			if (string.Compare(n.Name, StringLookup.Get(-621668568), true) == 0)
				PlayerNames[no] = n.InnerText;
			else if (string.Compare(n.Name, StringLookup.Get(-621668426), true) == 0)
				Scores[no] = System.Convert.ToInt32(n.InnerText, CultureInfo.InvariantCulture);
			else if (string.Compare(n.Name, StringLookup.Get(-621668446), true) == 0)
				Times[no] = System.Convert.ToInt32(n.InnerText, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// The argument is used directly as a row index from 0 to 14. The same holds for GetScore and
	/// GetTime.
	/// </summary>
	public string GetName(int level)
	{
		return PlayerNames[level];
	}

	public int GetScore(int level)
	{
		return Scores[level];
	}

	public int GetTime(int level)
	{
		return Times[level];
	}

	/// <summary>
	/// The three arrays are parallel: index i in each describes the same row, and InsertScore moves
	/// all three together to keep that true.
	/// </summary>
	protected string[] PlayerNames;
	protected int[] Scores;
	protected int[] Times;
}
