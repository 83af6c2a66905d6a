/*
 * Typed wrapper that marks a string as an EWS id; all behaviour comes from Id.
 */
namespace SharedClasses.Common.Id
{
    public class EwsId : Id
    {
        public EwsId(string id) : base(id)
        {
        }
    }
}
