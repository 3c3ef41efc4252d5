/*
 * Holds a tag's name and the list of tags it inherits; Inherits returns the one list made for each
 * tag, so callers change it in place.
 */
using System.Collections.Generic;

namespace GARTAREN.Roguelike
{
    public partial class Tag
    {
        private readonly List<Tag> _inherits = new List<Tag>();

        public List<Tag> Inherits
        {
            get
            {
                return _inherits;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }
        public string _name;
    }
}
