/*
 * Splits an id of the form path|entryId at its first '|' into MsgPath and EntryId, and tests
 * strings for that separator.
 */
namespace SharedClasses.Common.Id
{
    public class ComplexEntryId
    {
        public string MsgPath { get; }
        public string EntryId { get; }

        public ComplexEntryId(string id)
        {
            // Null or empty input leaves both properties null.
            if (string.IsNullOrEmpty(id)) return;
            var seperatorIndex = id.IndexOf("|");
            if (seperatorIndex >= 0)
            {
                MsgPath = id.Substring(0, seperatorIndex);
                // Only the first '|' splits, e.g. "a|b|c" gives MsgPath "a" and EntryId "b|c".
                EntryId = id.Substring(seperatorIndex + 1);
            }
            else
                EntryId = id;
        }
    }

    public static class ComplexEntryIdParser
    {
        public static bool IsComplexEntryId(this string id) => id != null && id.Contains("|");
    }
}
