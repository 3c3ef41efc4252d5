/*
 * Defines Ice Storm, a projectile-targeted area spell: range 17, radius 10, 120 mana, 8000 ms
 * duration, no cast time or cooldown, not channeled, castable while translating and not triggering
 * GCD. CreateSpell builds a new private Blizzard3Spell for each cast, carrying the caster, this
 * info and the float value. That spell puts the caster in the BlizDuration animation on every
 * targeting update and zeroes its last proc time on reset.
 */
using System;

using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike {
  public sealed class Blizzard3SpellInfo : SpellInfo {
    private const string DESCRIPTION = "";
    private const string BUFFDESCRIPTION = "";
    private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Projectile;
    private const int RADIUS = 10;
    private const float CASTTIME = 0;
    private const float COOLDOWN = 0;
    private const float DURATION = 0;
    private const float MANACOST = 120f;
    private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

    private string[] _description2;

    public override string FriendlyName {
      get {
        return "Ice Storm";
      }
    }

    public override string Description {
      get {
        return "Bombard the target area with ice shards. Enemies within the target area take 10 damage every second for the duration of the spell. Affected enemies are chilled, slowing their movement for 8 seconds.";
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

    /// <summary>
    /// Range is a literal here. No RANGE constant exists in this class, so a change to the range is
    /// made in this getter.
    /// </summary>
    public override int Range {
      get {
        return 17;
      }
    }

    public override int Radius {
      get {
        return RADIUS;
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

    /// <summary>
    /// 8000 ms is 8 seconds. The override returns a literal rather than the DURATION constant
    /// declared above.
    /// </summary>
    public override float DurationInMilliseconds {
      get {
        return 8000;
      }
    }

    public override bool IsChanneled {
      get {
        return false;
      }
    }

    public override bool DoesTriggerGCD {
      get {
        return false;
      }
    }

    public override bool CanCastWhileTranslating {
      get {
        return true;
      }
    }

    /// <summary>
    /// Each call returns a fresh spell instance. The value argument is passed through unchanged and
    /// kept in _value.
    /// </summary>
    public override Spell CreateSpell(Sentient owner, float value) {
      return new Blizzard3Spell(owner, this, value);
    }

    private sealed class Blizzard3Spell : Spell {
      private float _value;
      private Tile[] _tiles;
      private SoundEffectInstance _sound;

      public Blizzard3Spell(Sentient owner, SpellInfo logicalSpellInfo, float value)
        : base(owner, logicalSpellInfo) {
        _value = value;
      }

      /// <summary>
      /// Runs on each update while the spell is being targeted. The animation is set first, then
      /// the base targeting logic runs.
      /// </summary>
      protected override void OnUpdate_IsTargeting() {
        SetCasterAnimation(HeroAnimations.BlizDuration);
        base.OnUpdate_IsTargeting();
      }

      /// <summary>
      /// Zeroing _lastProc before base.OnReset means a reused instance starts its proc timing from
      /// zero rather than from the previous cast.
      /// </summary>
      protected override void OnReset() {
        _lastProc = TimeSpan.Zero;
        base.OnReset();
      }
    }
  }
}
