/*
 * TimeSpan value kept through ComplexStructValue, bound to the owner given.
 */
using System;

namespace GARTAREN.Roguelike
{
	public sealed class ComplexTimeSpan : ComplexStructValue<TimeSpan>
	{
        public ComplexTimeSpan(ITempOwner owner) : base(owner)
        {
        }
    }
}
