/*
 * Defines Flash Heal, an instant single-target spell cast against friendly targets, free of mana,
 * with a 2-second cooldown. CreateSpell wraps each cast in a private FlashHealSpell. That spell
 * drives the caster's animation: BlizDuration while targeting and when casting begins, then
 * BlizEnd queued once the remaining cast time is 500 ms or less. Two flags make each casting
 * animation change happen once per instance rather than on every update.
 */
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike {
  public sealed class FlashHealSpellInfo : SpellInfo {
    private const string DESCRIPTION = "";
    private const string BUFFDESCRIPTION = "";
    private const SpellTargetType SPELLTARGETTYPE = SpellTargetType.Single;
    private const float CASTTIME = 0;
    private const float COOLDOWN = 2;
    private const float MANACOST = 0;
    private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Friendly;

    public override string FriendlyName {
      get {
        return "Flash Heal";
      }
    }

    public override string Description {
      get {
        return "Basic heal.";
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

    public override Spell CreateSpell(Sentient owner, float value) {
      return new FlashHealSpell(owner, this, value);
    }

    private sealed class FlashHealSpell : Spell {
      private float _value;
      /// <summary>
      /// Set on the first casting update, so BlizDuration is started once instead of being
      /// restarted every frame.
      /// </summary>
      private bool _queuedCasting;
      /// <summary>
      /// Guards the BlizEnd queue so the follow-up animation is queued a single time.
      /// </summary>
      private bool _queuedCasted;

      public FlashHealSpell(Sentient owner, SpellInfo logicalSpellInfo, float value)
          : base(owner, logicalSpellInfo) {
        _value = value;
      }

      protected override void OnUpdate_IsTargeting() {
        SetCasterAnimation(HeroAnimations.BlizDuration);

        base.OnUpdate_IsTargeting();
      }

      protected override void OnUpdate_IsCasting() {
        if (!_queuedCasting) {
          _queuedCasting = true;
          SetCasterAnimation(HeroAnimations.BlizDuration);
        }
        // Example: a remaining time of 480 passes the check and queues BlizEnd. The flag then
        // stops it being queued again when the time reaches 300. If the time is already at or
        // below 500 on the first casting update, both branches run in the same call.
        if (!_queuedCasted && TimeLeftUntilCastIsCompleteInMilliseconds <= 500) {
          _queuedCasted = true;
          QueueCasterAnimation(HeroAnimations.BlizEnd);
        }
        base.OnUpdate_IsCasting();
      }
    }
  }
}
