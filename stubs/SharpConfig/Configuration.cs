// Stand-in for SharpConfig's Configuration (the part of the vendored SharpConfig that is missing):
// sections "[Name]", settings "key = value" and whole-line comments, read from text and saved as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SharpConfig
{
    public class Configuration
    {
        /// <summary>
        /// A line whose first character is one of these is a comment.
        /// </summary>
        public static char[] ValidCommentChars = { '#', ';' };

        private readonly List<Section> sections = new List<Section>();

        /// <summary>
        /// The section of that name; a missing one is added empty.
        /// </summary>
        public Section this[string name]
        {
            get
            {
                Section section = sections.Find(s => s.Name == name);
                if (section == null)
                {
                    section = new Section(name);
                    sections.Add(section);
                }
                return section;
            }
        }

        public static Configuration LoadFromFile(string filename)
        {
            return LoadFromString(File.ReadAllText(filename));
        }

        /// <summary>
        /// Parses the text; a line that is neither blank, a comment, a section nor a setting raises
        /// ParserException with its line number.
        /// </summary>
        public static Configuration LoadFromString(string source)
        {
            Configuration cfg = new Configuration();
            Section section = null;
            string[] lines = source.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || Array.IndexOf(ValidCommentChars, line[0]) >= 0)
                {
                    continue;
                }
                if (line[0] == '[')
                {
                    if (line.Length < 3 || line[line.Length - 1] != ']')
                    {
                        throw new ParserException("section name expected in brackets", i + 1);
                    }
                    section = cfg[line.Substring(1, line.Length - 2).Trim()];
                    continue;
                }
                int equals = line.IndexOf('=');
                if (equals <= 0)
                {
                    throw new ParserException("setting expected as 'name = value'", i + 1);
                }
                if (section == null)
                {
                    throw new ParserException("setting outside a section", i + 1);
                }
                section[line.Substring(0, equals).Trim()].StringValue = line.Substring(equals + 1).Trim();
            }
            return cfg;
        }

        public void SaveToFile(string filename)
        {
            StringBuilder text = new StringBuilder();
            foreach (Section section in sections)
            {
                text.Append('[').Append(section.Name).Append("]\n");
                foreach (Setting setting in section.Settings)
                {
                    text.Append(setting.Name).Append(" = ").Append(setting.StringValue).Append('\n');
                }
            }
            File.WriteAllText(filename, text.ToString());
        }
    }
}
