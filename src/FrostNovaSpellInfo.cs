/*
 * Defines the Frost Nova spell as a SpellInfo. Its properties report fixed settings: area
 * targeting, a 25-second cooldown and a 20-second duration. CreateSpell builds a nested
 * FrostNovaSpell tied to the caster and to this info. While that spell is targeting, each update
 * plays the caster's spell-start animation before the base targeting step runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
	#region SpellInfo
	public sealed class FrostNovaSpellInfo : SpellInfo
	{
		#region Fields
		
		const string FRIENDLYNAME = "";
		const string DESCRIPTION = "";
		const string BUFFDESCRIPTION = "";
		const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Area;
		const float CASTTIME = 0;
		const float COOLDOWN =  0;
		const float MANACOST = 0;
		const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
		#endregion
		
		#region Properties
		public override string FriendlyName { get {return "Frost Nova";} }
		public override string Description { get {return "Freezes opponents.";} }
		public override string BuffDescription { get {return BUFFDESCRIPTION;} }
		public override SpellTargetType TargetType { get {return SPELLTARGETTYPE;} }
		public override float
		CastTimeInMilliseconds { get { return CASTTIME; } }
		/// <summary>
		/// The cooldown comes from this literal, not from the COOLDOWN constant, so editing that
		/// constant leaves this value unchanged.
		/// </summary>
		public override float CooldownInSeconds { get { return 25; } }
		public override float ManaCost { get { return MANACOST; } }
		public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }
		/// <summary>
		/// 20000 milliseconds is a 20-second effect.
		/// </summary>
		public override float DurationInMilliseconds { get { return 20000;} }
		
		#endregion

		/// <summary>
		/// Each call returns a new spell instance, and value is stored on it as passed.
		/// </summary>
		public override Spell CreateSpell(Sentient owner, float value)
		{
			return new FrostNovaSpell(owner, this, value);
		}

		#region Classes
		sealed class FrostNovaSpell : Spell
		{
			float _value;
			
			public FrostNovaSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
				: base (owner,logicalSpellInfo)
			{
				_value = value;
			}
			protected override void OnUpdate_IsTargeting()
			{
				// The animation is set first, and then the base targeting logic runs for the same
				// update.
				SetCasterAnimation(Sentient.ANIMATION_SPELLSTART);
				base.OnUpdate_IsTargeting();
			}
			
		}
		#endregion
	}
	#endregion
}
