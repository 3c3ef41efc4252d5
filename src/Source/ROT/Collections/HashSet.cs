using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using GARTAREN.M;

namespace GARTAREN.Roguelike
{
    public partial class HashSet<T> : System.Collections.Generic.ICollection<T>, System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable where T : class
    {
        private System.Collections.Generic.Dictionary<T, short> _dict;

        public int Count { get; }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }
    }
}
