/*
 * Read-only attachment contract: a name, two path strings and a size.
 */
namespace exchangeNorneniaOwaNetMvc.Models
{
    public interface IAttachment
    {
        string Name { get; }
        string SavedPath { get; }
        string AbsolutePath { get; }
        long Size { get; }
    }
}
