using System;

namespace GARTAREN.Roguelike
{
	public sealed class ComplexBool : ComplexType<bool>
	{
        public ComplexBool(ITempOwner owner) : base(owner)
        {
        }

        public override void UnmodifiedApplyValue (bool value)
		{
			throw new InvalidOperationException("ComplexBool.UnmodifiedApplyValue");
		}

		public override MonsterFactoryService ApplyValue ()
		{
			throw new InvalidOperationException("ComplexBool.ApplyValue");
		}
	}
}
