// Stand-in for the maker's localization library (SDLocalization.MsgTexts): reads the program's
// message file, Languages/<messageFileName>.<language>.txt next to the running program.
// The file is UTF-8 text with one "key=text" per line; lines starting with '#' are comments.
using System;
using System.Collections.Generic;
using System.IO;

namespace Localization.SDLocalization
{
    public class MsgTexts
    {
        // Base name of the message file, e.g. "QuaviVel".
        public string messageFileName;

        private Dictionary<string, string> texts = new Dictionary<string, string>();

        // Chooses the language and loads its message file; English when no language is given
        // or when there is no file for that language.
        public void language(string name)
        {
            if (string.IsNullOrEmpty(name))
                name = "English";
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");
            string path = Path.Combine(folder, messageFileName + "." + name + ".txt");
            if (!File.Exists(path))
                path = Path.Combine(folder, messageFileName + ".English.txt");

            texts.Clear();
            if (!File.Exists(path))
                return;
            foreach (string line in File.ReadAllLines(path))
            {
                int equals = line.IndexOf('=');
                if (line.StartsWith("#") || equals <= 0)
                    continue;
                texts[line.Substring(0, equals).Trim()] = line.Substring(equals + 1);
            }
        }

        // The text for a key; the key itself when the file lacks it, so gaps stay visible.
        public string getMessage(string key)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
