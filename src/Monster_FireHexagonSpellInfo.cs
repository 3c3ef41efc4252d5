/*
 * Defines a boss fire hexagon attack: auto-targeted, range 32, a 1000 ms cast, channeled, 8000 ms
 * duration, castable during GCD and not triggering it. CreateSpell builds a
 * Monster_FireHexagonSpell. Both of that spell's constructors set 400 damage, five time spans and
 * a 192-slot tile buffer. While casting, it starts BlizDuration once, then at 350 ms left switches
 * to FistAttack1 and queues Idle. OnReset clears the flags, restores the damage and zeroes every
 * time span so the instance can run again.
 */
using System;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike {
  public sealed class Monster_FireHexagonSpellInfo : SpellInfo {
    private const string FRIENDLYNAME = "";
    private const string DESCRIPTION = "Damage";
    private const string BUFFDESCRIPTION = "";
    private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Auto;
    private const int RANGE = 32;
    private const float CASTTIME = 1000;
    private const float COOLDOWN = 0;
    private const float DURATION = 0;
    private const float MANACOST = 0;
    private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
    private const bool ISCHANNELED = true;

    public override string FriendlyName {
      get {
        return "Boss2 Fire Hexagon";
      }
    }

    public override string Description {
      get {
        return DESCRIPTION;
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

    public override int Range {
      get {
        return RANGE;
      }
    }

    public override float DurationInMilliseconds {
      get {
        return 8000;
      }
    }

    public override bool IsChanneled {
      get {
        return ISCHANNELED;
      }
    }

    /// <summary>
    /// True lets the attack start while GCD is running, and DoesTriggerGCD below keeps it from
    /// starting GCD itself.
    /// </summary>
    public override bool CanCastWhileGCD {
      get {
        return true;
      }
    }

    public override bool DoesTriggerGCD {
      get {
        return false;
      }
    }

    /// <summary>
    /// Uses the constructor that takes an owner; the value is passed through unchanged.
    /// </summary>
    public override Spell CreateSpell(Sentient owner, float value) {
      return new Monster_FireHexagonSpell(owner, this, value);
    }

    private sealed class Monster_FireHexagonSpell : Spell {
      private float _value;
      private bool _queuedCasting;
      private bool _queuedCasted;
      private float _damage;
      private Tile[] _tiles;
      private bool _shouldPlaySound;

      /// <summary>
      /// Takes no owner and passes only the info to the base. Apart from that it sets the same
      /// state as the constructor below, which CreateSpell calls.
      /// </summary>
      public Monster_FireHexagonSpell(SpellInfo logicalSpellInfo, float value)
        : base(logicalSpellInfo) {
        _damage = 400;
        _timeSpans = new TimeSpan[5];
        _tiles = new Tile[192];
        _value = value;
      }

      public Monster_FireHexagonSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
        : base(owner, logicalSpellInfo) {
        _damage = 400;
        _timeSpans = new TimeSpan[5];
        _tiles = new Tile[192];
        _value = value;
      }

      protected override void OnUpdate_IsCasting() {
        if (!_queuedCasting) {
          _queuedCasting = true;
          SetCasterAnimation(HeroAnimations.BlizDuration);
        }
        // Example: at 340 ms left the check passes once, setting FistAttack1 with Idle queued
        // after it. The flag keeps later updates at 200 or 100 ms from restarting the fist
        // animation.
        if (!_queuedCasted && TimeLeftUntilCastIsCompleteInMilliseconds <= 350) {
          _queuedCasted = true;
          SetCasterAnimation(HeroAnimations.FistAttack1);
          QueueCasterAnimation(HeroAnimations.Idle);
        }

        base.OnUpdate_IsCasting();
      }

      protected override void OnReset() {
        // Clearing both flags lets the BlizDuration and FistAttack1 sequence play again on the
        // next cast.
        _queuedCasting = false;
        _queuedCasted = false;
        // Restores the constructor's 400, so a change to _damage during a cast does not carry into
        // the next one.
        _damage = 400;
        // Each of the five slots allocated in the constructors is zeroed one by one. Changing the
        // array size means changing these lines too.
        _timeSpans[0] = TimeSpan.Zero;
        _timeSpans[1] = TimeSpan.Zero;
        _timeSpans[2] = TimeSpan.Zero;
        _timeSpans[3] = TimeSpan.Zero;
        _timeSpans[4] = TimeSpan.Zero;

        base.OnReset();
      }
    }
  }
}
