/*
 * Builds a tree of named nodes; each node owns one child list created with it, which callers fill
 * through Children but cannot replace.
 */
using System.Collections.Generic;

namespace EvraDor.Models.HelperClasses
{
    public class CategoryItem
    {
        public IList<CategoryItem> Children
        {
            get { return _children; }
        }

        public string Name { get; set; }
        private readonly List<CategoryItem> _children = new List<CategoryItem>();
    }

}
