/*
 * Holds one attachment's name and size, both given at construction, plus two path strings that
 * stay empty rather than null until a caller sets them. Nothing here checks that the size matches
 * any file behind those paths.
 */
namespace exchangeNorneniaOwaNetMvc.Models
{
    public class Attachment : IAttachment
    {
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _name = string.Empty;

        public long Size
        {
            get { return _size; }
            set { _size = value; }
        }
        private long _size;

        public string SavedPath
        {
            get { return _savedPath; }
            set { _savedPath = value; }
        }
        private string _savedPath = string.Empty;

        public string AbsolutePath
        {
            get { return _absolutePath; }
            set { _absolutePath = value; }
        }
        private string _absolutePath = string.Empty;

        public Attachment(string name, long size)
        {
            _name = name;
            _size = size;
        }
    }
}
