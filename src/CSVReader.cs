using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Reads the text table Resources/texts.csv once and returns its cells; row 0 is the header and
/// each column is one language.
/// </summary>
public class CSVReader {

	static List<List<string>> grid;

	static void loadGrid() {
		string text = Resources.Load<TextAsset>("texts").text;
		grid = new List<List<string>>();
		List<string> row = new List<string>();
		string cell = "";
		bool quoted = false;
		for (int ii = 0; ii < text.Length; ii++) {
			char cc = text[ii];
			if (quoted) {
				// "" inside quotes is one quote; commas and line breaks stay in the cell.
				if (cc == '"' && ii + 1 < text.Length && text[ii + 1] == '"') { cell += '"'; ii++; }
				else if (cc == '"') { quoted = false; }
				else { cell += cc; }
			}
			else if (cc == '"') { quoted = true; }
			else if (cc == ',') { row.Add(cell); cell = ""; }
			else if (cc == '\r' || cc == '\n') {
				if (cc == '\r' && ii + 1 < text.Length && text[ii + 1] == '\n') { ii++; }
				row.Add(cell); cell = "";
				grid.Add(row); row = new List<string>();
			}
			else { cell += cc; }
		}
		if (cell != "" || row.Count > 0) {
			row.Add(cell);
			grid.Add(row);
		}
	}

	public static string DebugOutputGrid(int column, int row) {
		if (grid == null) { loadGrid(); }
		if (row < 0 || row >= grid.Count || column < 0 || column >= grid[row].Count) { return ""; }
		return grid[row][column];
	}
}
