// Stand-in for the maker's settings file class: a text file of "key=value" lines.
using System.Collections.Generic;
using System.IO;

namespace VSDSupport
{
	public class VisualConfigFile
	{
		private Dictionary<string, string> values = new Dictionary<string, string>();

		/// <summary>Reads the file's keys; a missing file leaves none.</summary>
		public void Load(string filename)
		{
			values.Clear();
			if (!File.Exists(filename))
				return;
			foreach (string line in File.ReadAllLines(filename))
			{
				int equals = line.IndexOf('=');
				if (equals > 0)
					values[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
			}
		}

		public void Save(string filename)
		{
			using (StreamWriter writer = new StreamWriter(filename))
				foreach (KeyValuePair<string, string> pair in values)
					writer.WriteLine(pair.Key + "=" + pair.Value);
		}

		/// <summary>The key's value, or "" when the file has no such key.</summary>
		public string GetValue(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public void SetValue(string key, string value)
		{
			values[key] = value;
		}
	}
}
