/*
 * Empty marker attribute. Within this namespace, [Serializable] resolves here, not to System's.
 */
using System;

namespace GARTAREN.Roguelike
{
    public class SerializableAttribute : Attribute
    {
        public SerializableAttribute() { }
    }
}
