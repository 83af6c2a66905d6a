using System;
using System.Collections.Generic;

namespace Brabefen.Auditing
{
	/// <summary>
	/// Represents a log category. 
	/// </summary>
    [Serializable]
    public class Category
	{
		private int _id;
		private int? _parentId;
		private string _path;
		private List<Category> _children;

		/// <summary>
		/// Initializes a new instance of the <see cref="Category"/> class.
		/// </summary>
		public Category()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Category"/> class.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="parentId">The parent id.</param>
		/// <param name="path">The path, which is a dot-delimited string to specify the owner category.</param>
        public Category(int id, int? parentId, string path)
		{
            _id = id;
            _parentId = parentId;
            _path = path;
		}

		/// <summary>
        /// Gets the category identifier.
		/// </summary>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets the parent category identifier.
        /// </summary>
        public int? ParentId
        {
            get { return _parentId; }
        }

        /// <summary>
        /// Gets the category full name (with its ancestral path), e.g. Miriren.PST.Import.
        /// </summary>
		public string Path
		{
			get { return _path; }
		}

        /// <summary>
        /// Gets the category name.
        /// </summary>
        public string Name
        {
            get
            {
                // Takes the text after the last dot, so "A.B.C" gives "C"; a path with no dot is
                // its own name. Throws if the path is null, as after the parameterless
                // constructor.
                int pos = _path.LastIndexOf('.');
                if (pos >= 0)
                {
                    return _path.Substring(pos + 1);
                }
                return _path;
            }
        }

        /// <summary>
        /// Gets the subcategories.
        /// </summary>
        public List<Category> Children
        {
            // Null until the first AppendChild; callers must check for null rather than expect an
            // empty list.
            get { return _children; }
        }

        /// <summary>
        /// Appends a child category to the collection of child categories maintained.
        /// </summary>
        public void AppendChild(Category child)
        {
            // The list is created lazily, so a category with no children keeps a null Children.
            if (_children == null)
            {
                _children = new List<Category>();
            }
            _children.Add(child);
        }

		/// <summary>
		/// Override the ToString method to return the path (so a category can be displayed in a combobox)
		/// </summary>
		public override string ToString()
		{
			// Returns null for a category built with the parameterless constructor.
			return _path;
		}
	}
}
