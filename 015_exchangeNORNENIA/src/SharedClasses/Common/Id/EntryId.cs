/*
 * Typed wrapper that marks a string as an entry id; all behaviour comes from Id.
 */
namespace SharedClasses.Common.Id
{
    public class EntryId : Id
    {
        public EntryId(string id) : base(id)
        {
        }
    }
}
