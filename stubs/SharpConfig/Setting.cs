// Stand-in for SharpConfig's Setting (the part of the vendored SharpConfig that is missing): a named
// value kept as text.
using System.Globalization;

namespace SharpConfig
{
    public class Setting
    {
        public readonly string Name;

        internal Setting(string name)
        {
            Name = name;
            StringValue = "";
        }

        public string StringValue { get; set; }

        /// <summary>
        /// The value read as an integer; FormatException when it is not one.
        /// </summary>
        public int IntValue
        {
            get { return int.Parse(StringValue, CultureInfo.InvariantCulture); }
        }
    }
}
