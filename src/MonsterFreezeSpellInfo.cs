/*
 * Defines a channeled monster spell that casts automatically, with a one-second cast time, a
 * 200-millisecond duration, and no cooldown or mana cost. Its flags let it be cast while the owner
 * is dead or moving, stop it from being slowed, and keep it active when the owner dies.
 * CreateSpell returns a nested MonsterFreezeSpell that stores the given value and a fixed-size
 * tile array.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
	#region SpellInfo
	public sealed class MonsterFreezeSpellInfo : SpellInfo
	{
		#region Fields
		
		const string FRIENDLYNAME = "";
		const string BUFFDESCRIPTION = "";
		const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
		const float CASTTIME = 1000;
		const float COOLDOWN =  0;
		const float MANACOST = 0;
		const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
		const bool ISCHANNELED = true;
		#endregion
		
		#region Properties
		public override string FriendlyName { get {return "Melee Monster 1 Spell";} }
		public override string Description { get {return "Kaboom, baby!";} }
		public override string BuffDescription { get {return BUFFDESCRIPTION;} }
		public override SpellTargetType TargetType { get {return SPELLTARGETTYPE;} }
		public override float
		CastTimeInMilliseconds { get { return CASTTIME; } }
		public override float CooldownInSeconds { get { return COOLDOWN; } }
		public override float ManaCost { get { return MANACOST; } }
		public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }
		public override float DurationInMilliseconds { get { return 200;} }
		public override bool IsChanneled { get {return ISCHANNELED;}}
		/// <summary>
		/// False keeps the spell when the owner dies, which fits with CanCastWhileDead returning
		/// true.
		/// </summary>
		public override bool ClearOnDeath { get {return false;} }
		public override bool CanCastWhileDead {get{return true;}}
		public override bool CanCastWhileTranslating {get{return true;}}
		public override bool CanCastBeSlowed { get {return false;} }
		
		#endregion

		public override Spell CreateSpell(Sentient owner, float value)
		{
			return new MonsterFreezeSpell(owner, this, value);
		}

		#region Classes
		sealed class MonsterFreezeSpell : Spell
		{
			float _value;
			/// <summary>
			/// Each spell instance gets an array of 91 empty slots, and the constructor does not
			/// fill it.
			/// </summary>
			Tile[] _tiles = new Tile[91];
			public MonsterFreezeSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
				: base (owner,logicalSpellInfo)
			{
				_value = value;
			}
		}
		#endregion
	}
	#endregion
}
