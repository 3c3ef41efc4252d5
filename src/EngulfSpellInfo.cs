/*
 * Describes a single-target spell that can be cast only against hostile targets, with zero cast
 * time, cooldown and mana cost, and creates the spell instance for a caster. CreateSpell passes
 * this descriptor and a caller-supplied value to a nested spell class, which stores the value
 * beside the owner and descriptor it gives its base.
 */
using System;

namespace GARTAREN.Roguelike {
	public sealed class EngulfSpellInfo : SpellInfo {
		
		const string FRIENDLYNAME = "";
		const string BUFFDESCRIPTION = "";
		
		const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Single;
		const int CASTTIME = 0;
		const int COOLDOWN = 0;
		const float MANACOST = 0.0f;
		
		const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Hostile;
		
		
		public override string FriendlyName { get { return "Engulf"; } }
		public override string Description { get { return "A pillar fire from the sky engulfs your enemy."; } }
		public override string BuffDescription { get { return BUFFDESCRIPTION; } }
		public override SpellTargetType TargetType { get { return SPELLTARGETTYPE; } }
		/// <summary>
		/// CASTTIME is an int that is converted to float here, so the property returns 0.
		/// </summary>
		public override float CastTimeInMilliseconds { get { return CASTTIME; } }
		public override float CooldownInSeconds { get { return COOLDOWN; } }
		public override float ManaCost { get { return MANACOST; } }
		public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }
		
		/// <summary>
		/// Each call builds a new spell bound to the given owner and passes value through
		/// unchanged.
		/// </summary>
		public override Spell CreateSpell(Sentient owner, float value) {
			return new EngulfSpell(owner, this, value);
		}

		sealed class EngulfSpell : Spell {
			
			/// <summary>
			/// Set once, by the constructor, from the value given to CreateSpell.
			/// </summary>
			float _value;
			
			public EngulfSpell(Sentient owner, SpellInfo logicalSpellInfo, float value) : base(owner, logicalSpellInfo) {
				_value = value;
			}
			
		}
		
	}
	
}
