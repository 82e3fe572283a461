/*
 * Holds a name, value and display name stored as one pipe-separated line: Export writes
 * Name|Value|DisplayName, Import reads it back, Clone copies the three strings, and ToString shows
 * Name.
 */
using System;

namespace LaunchPiPClient
{
    public class PropertyItem
    {
        public string Name = "";
        public string Value = "";
        public string DisplayName = "";
        public PropertyItem()
        {

        }
        public override string ToString()
        {
            return Name;
        }
        internal static PropertyItem Import(string data)
        {
            string[] sd = data.Split('|');
            // Fewer than three fields yields null; extra fields are ignored, e.g. "a|b|c|d" gives
            // DisplayName "c".
            if (sd.Length < 3) return null;
            PropertyItem newp = new PropertyItem();
            newp.Name = sd[0];
            newp.Value = sd[1];
            newp.DisplayName = sd[2];
            return newp;
        }

        internal PropertyItem Clone()
        {
            PropertyItem newp = new PropertyItem();
            newp.Name = Name;
            newp.Value = Value;
            newp.DisplayName = DisplayName;
            return newp;
        }
        internal string Export()
        {
            return Name + "|" + Value + "|" + DisplayName;
        }
    }
}
