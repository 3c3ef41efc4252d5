/*
 * Base for spells that coexist with others, target automatically, can be cast during the global
 * cooldown and don't start it. The sealed overrides keep subclasses from changing these four.
 */
namespace GARTAREN.Roguelike
{
    public abstract class CoExistSpellInfo : SpellInfo
    {
		#region Public Properties

		public sealed override bool Coexist { get { return true; } }

		public sealed override SpellTargetType TargetType { get { return SpellTargetType.Auto; } }

		public sealed override bool CanCastWhileGCD { get { return true; } }

		public sealed override bool DoesTriggerGCD { get { return false; } }

		#endregion
	}
}
