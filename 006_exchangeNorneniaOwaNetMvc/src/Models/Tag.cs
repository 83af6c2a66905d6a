using System;
using System.Security.Cryptography;

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// Marked serializable so a tag can be stored, for example in session state.
    /// </summary>
    [Serializable()]
    public class Tag
    {
        /// <summary>	
        /// Tag id	
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _id = string.Empty;

        /// <summary>	
        /// Displayname of the tag	
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _name = string.Empty;

        /// <summary>	
        /// Hexadecimal value for the background color of the tag	
        /// </summary>
        public string BackgroundColorHex
        {
            get { return _bgcolorhex; }
            set { _bgcolorhex = value; }
        }
        /// <summary>
        /// White by default; the value carries a leading # before the hex digits.
        /// </summary>
        private string _bgcolorhex = "#FFFFFF";
    }
}
