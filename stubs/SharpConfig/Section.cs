// Stand-in for SharpConfig's Section (the part of the vendored SharpConfig that is missing): a named
// group of settings.
using System.Collections.Generic;

namespace SharpConfig
{
    public class Section
    {
        public readonly string Name;
        internal readonly List<Setting> Settings = new List<Setting>();

        internal Section(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The setting of that name; a missing one is added with an empty value.
        /// </summary>
        public Setting this[string name]
        {
            get
            {
                Setting setting = Settings.Find(s => s.Name == name);
                if (setting == null)
                {
                    setting = new Setting(name);
                    Settings.Add(setting);
                }
                return setting;
            }
        }
    }
}
