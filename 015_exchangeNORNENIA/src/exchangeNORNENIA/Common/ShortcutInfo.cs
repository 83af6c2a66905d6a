/*
 * Shortcut properties held as auto-properties, plus a parser for ExtraStringValue, which uses the
 * pipe-delimited key=value format that ExpShortcutTypeOptions.GetExtraString writes. Unlike the
 * other classes here, it is not marked Serializable.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Common
{
    public class ShortcutInfo
    {
        public string AttachmentLinks { get; set; }
        public string BodyPointer { get; set; }
        public string DocId { get; set; }
        public long ExtraFlags { get; set; }
        public long ExtraLongValue { get; set; }
        public string ExtraStringValue { get; set; }
        public string HtmlTemplate { get; set; }
        public string Identifier { get; set; }
        public long MessageSize { get; set; }
        public string MsgPointer { get; set; }
        public string NewContentClass { get; set; }
        public string NewMessageClass { get; set; }
        public string OriginalContentClass { get; set; }
        public string OriginalMessageClass { get; set; }
        public long OriginalSize { get; set; }
        public DateTime NorneniaActionDate { get; set; }
        public long NorneniaSaveType { get; set; }
        public string NorneniaServer { get; set; }

        public string EwsId { get; set; }

        public string EntryID { get; set; }
        public string DOCSEQID { get; set; }
        public string DOCGUID { get; set; }

        public string GetExtraStringPropertyValue(string property)
        {
            // Null is returned for missing or empty text, the same result as for an absent key.
            if (string.IsNullOrEmpty(ExtraStringValue))
                return null;

            var dict = new Dictionary<string, string>();
            foreach(string prop in ExtraStringValue.Split('|'))
            {
                // Segments that do not split into exactly two parts are skipped. Examples are the
                // empty segment after a trailing '|' and a value holding an unescaped '='.
                string[] propSplit = prop.Split('=');
                // Keys are lowercased and %3D is turned back into '='. A key that appears twice
                // makes Dictionary.Add throw ArgumentException.
                if (propSplit.Length == 2)
                    dict.Add(propSplit[0].ToLower(), propSplit[1].Replace("%3D", "="));
            }

            // The lookup ignores case because both the stored keys and the requested name are
            // lowercased. For example, "removeembedded" on
            // "RemoveEmbedded=false|ShortcutOption=FilterDisabled|" returns "false".
            if (dict.ContainsKey(property.ToLower()))
                return dict[property.ToLower()];
            else
                return null;
        }
    }
}
