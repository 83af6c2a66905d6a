/*
 * Holds shortcut filter options and flattens them into pipe-delimited key=value text through
 * GetExtraString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace exchangeNORNENIA.Common
{
    [Serializable()]
    public class ExpShortcutTypeOptions
    {
        public ExpShortcutTypeOptions()
        {
            // FileTypes starts as an empty list, so GetExtraString can read Count on a fresh
            // instance.
            FileTypes = new List<string>();
        }

        /// <summary>
        /// DefaultValue only informs serializers and designers. The property still starts at the
        /// enum's zero value.
        /// </summary>
        [DefaultValue(ShortcutOptionsType.FilterDisabled)]
        public ShortcutOptionsType ShortcutOption { get; set; }

        [DefaultValue(false)]
        public bool RemoveEmbedded { get; set; }

        public List<string> FileTypes { get; set; }

        public string GetExtraString()
        {
            string outStr = string.Empty;
            outStr += "RemoveEmbedded=" + RemoveEmbedded.ToString().ToLower() + "|";
            outStr += "ShortcutOption=" + ShortcutOption.ToString() + "|";
            if (FileTypes.Count > 0)
            {
                outStr += "FileTypes=";
                foreach (string type in FileTypes)
                {
                    // Each type is lowercased, and any '=' is escaped as %3D so it cannot split
                    // the key=value pair. ShortcutInfo.GetExtraStringPropertyValue turns %3D back
                    // into '='.
                    outStr += type.ToLower().Replace("=", "%3D") + ":";
                }
                // Example: FileTypes ["PDF","Doc"] gives
                // "RemoveEmbedded=false|ShortcutOption=FilterDisabled|FileTypes=pdf:doc|", where
                // the trailing ':' is replaced by '|'. With no file types, the FileTypes part is
                // left out.
                if (outStr.EndsWith(":"))
                    outStr = outStr.Substring(0, outStr.Length - 1) + "|";
            }
            return outStr;
        }
    }
}
