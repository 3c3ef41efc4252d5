/*
 * Defines Life Swap, an auto-targeted self spell with range 10 and no cast time, cooldown or mana
 * cost. It is castable while translating and does not trigger GCD. CreateSpell returns a new
 * private LifeSwapSpell holding the caster, this info and the float value.
 */
using System;

using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike {
  public sealed class LifeSwapSpellInfo : SpellInfo {
    private const string BUFFDESCRIPTION = "";
    /// <summary>
    /// Auto targeting combined with the Self cast-against value below, while Range still reports
    /// 10.
    /// </summary>
    private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
    private const int RANGE = 10;
    private const float CASTTIME = 0;
    private const float COOLDOWN = 0;
    private const float MANACOST = 0;
    private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Self;
    /// <summary>
    /// Read by the CanCastWhileTranslating override, so this spell stays castable while the caster
    /// is translating.
    /// </summary>
    private const bool CANCASTWHILETRANSLATING = true;

    private string[] _description2;

    public override string FriendlyName {
      get {
        return "Life Swap";
      }
    }

    public override string Description {
      get {
        return "Instantly swap health with the other player.";
      }
    }

    public override string[] Description2 {
      get {
        return _description2;
      }
      set {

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

    public override int Range {
      get {
        return RANGE;
      }
    }

    public override float CastTimeInMilliseconds {
      get {
        return CASTTIME;
      }
    }

    public override float CooldownInSeconds {
      get {
        return COOLDOWN;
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

    public override bool CanCastWhileTranslating {
      get {
        return CANCASTWHILETRANSLATING;
      }
    }

    /// <summary>
    /// Returns false, so casting Life Swap does not start GCD for the caster.
    /// </summary>
    public override bool DoesTriggerGCD {
      get {
        return false;
      }
    }

    /// <summary>
    /// A new LifeSwapSpell is built for every call, and the value argument is kept in its _value
    /// field.
    /// </summary>
    public override Spell CreateSpell(Sentient owner, float value) {
      return new LifeSwapSpell(owner, this, value);
    }

    private sealed class LifeSwapSpell : Spell {
      private float _value;

      public LifeSwapSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
          : base(owner, logicalSpellInfo) {
        _value = value;
      }
    }
  }
}
