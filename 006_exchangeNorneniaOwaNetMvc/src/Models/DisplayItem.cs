/*
 * Carries one display row: a name, three secondary strings, an EnObjectType, an arbitrary payload
 * object and an image index. All of them are set through the constructors or the setters, with no
 * checks.
 */
namespace exchangeNorneniaOwaNetMvc.Models
{
    public class DisplayItem : IDisplayItem
    {
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Has no initializer, unlike the Sub fields, so Name is null unless a constructor or
        /// setter supplies it.
        /// </summary>
        private string _name;

        public string Sub1
        {
            get { return _sub1; }
            set { _sub1 = value; }
        }
        private string _sub1 = string.Empty;

        public string Sub2
        {
            get { return _sub2; }
            set { _sub2 = value; }
        }
        private string _sub2 = string.Empty;

        public string Sub3
        {
            get { return _sub3; }
            set { _sub3 = value; }
        }
        private string _sub3 = string.Empty;

        public EnObjectType TagType
        {
            get { return _tagType; }
            set { _tagType = value; }
        }
        private EnObjectType _tagType;

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        private object _tag;

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }
        /// <summary>
        /// The two-argument constructor keeps this at -1; the other constructors overwrite it with
        /// whatever index they receive, negatives included.
        /// </summary>
        private int _imageIndex = -1;

        /// <summary>
        /// Sets only the type and payload, so Name must be assigned afterwards if the row is to
        /// have one.
        /// </summary>
        public DisplayItem(EnObjectType tagtype, object tag)
        {
            _tagType = tagtype;
            _tag = tag;
        }

        public DisplayItem(string name, string s1, string s2, string s3, EnObjectType tagtype, object tag, int imageindex)
        {
            _name = name;
            _sub1 = s1;
            _sub2 = s2;
            _sub3 = s3;
            _tagType = tagtype;
            _tag = tag;
            _imageIndex = imageindex;
        }

        public DisplayItem(string name, EnObjectType tagtype, object tag, int imageindex)
        {
            _name = name;
            _tagType = tagtype;
            _tag = tag;
            _imageIndex = imageindex;
        }
    }
}
