/*
 * Defines Shield Slam, an auto-targeted spell cast against hostile targets with no cast time or
 * mana cost and a 5-second cooldown. CreateSpell returns a new private ShieldSlamSpell storing the
 * caster, this info and the passed value.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike {
  public sealed class ShieldSlamSpellInfo : SpellInfo {
    private const string FRIENDLYNAME = "";
    private const string DESCRIPTION = "";
    private const string BUFFDESCRIPTION = "";
    private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
    private const float CASTTIME = 0;
    private const float MANACOST = 0;
    private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Hostile;

    public override string FriendlyName {
      get {
        return "Shield Slam";
      }
    }

    public override string Description {
      get {
        return "Slams for damage and aggro.";
      }
    }

    public override string BuffDescription {
      get {
        return BUFFDESCRIPTION;
      }
    }

    public override SpellTargetType TargetType {
      get {
        return SPELLTARGETTYPE;
      }
    }

    public override float CastTimeInMilliseconds {
      get {
        return CASTTIME;
      }
    }

    /// <summary>
    /// A literal 5 seconds; this class has no COOLDOWN constant, so the cooldown is changed here.
    /// </summary>
    public override float CooldownInSeconds {
      get {
        return 5.0f;
      }
    }

    public override float ManaCost {
      get {
        return MANACOST;
      }
    }

    public override CanCastAgainst CanCastAgainst {
      get {
        return CANCASTAGAINST;
      }
    }

    /// <summary>
    /// Every call yields a distinct spell instance, and value is stored unchanged in its _value
    /// field.
    /// </summary>
    public override Spell CreateSpell(Sentient owner, float value) {
      return new ShieldSlamSpell(owner, this, value);
    }

    private sealed class ShieldSlamSpell : Spell {
      private float _value;

      public ShieldSlamSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
          : base(owner, logicalSpellInfo) {
        _value = value;
      }
    }
  }
}
