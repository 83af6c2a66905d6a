/*
 * Read-only contract: a Name, an untyped Tag, and an EnObjectType value named TagType.
 */
namespace exchangeNorneniaOwaNetMvc.Models
{
    public interface IDisplayItem
    {
        string Name { get; }
        EnObjectType TagType { get; }
        object Tag { get; }
    }
}
