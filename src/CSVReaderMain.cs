using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Reads the CSV text asset Resources/<file> into one dictionary per row, keyed by the column names
/// of the first line. A value that reads as a whole number becomes an int, a decimal one a float;
/// the others stay strings.
/// </summary>
public static class CSVReaderMain {

	public static List<Dictionary<string, object>> Read(string file) {
		List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
		TextAsset data = Resources.Load(file) as TextAsset;
		string[] lines = data.text.Replace("\r", "").Split('\n');
		string[] header = lines[0].Split(',');
		for (int i = 1; i < lines.Length; i++) {
			if (lines[i].Trim().Length == 0) continue;
			string[] values = lines[i].Split(',');
			Dictionary<string, object> row = new Dictionary<string, object>();
			for (int j = 0; j < header.Length && j < values.Length; j++) {
				string value = values[j].Trim();
				int whole;
				float number;
				if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole)) {
					row[header[j].Trim()] = whole;
				} else if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) {
					row[header[j].Trim()] = number;
				} else {
					row[header[j].Trim()] = value;
				}
			}
			rows.Add(row);
		}
		return rows;
	}
}
