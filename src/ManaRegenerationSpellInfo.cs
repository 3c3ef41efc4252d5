/*
 * Describes Mana Regeneration as a partial CoExistSpellInfo. It is self-targeted, instant and
 * free, with a 0.5-second cooldown. It reports that it can be cast while dead or translating, does
 * not use a duration, and is not cleared on death.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike {
  public sealed partial class ManaRegenerationSpellInfo : CoExistSpellInfo {
    private const string FRIENDLYNAME = "";
    private const string DESCRIPTION = "";
    private const string BUFFDESCRIPTION = "";
    private const float CASTTIME = 0;
    private const float MANACOST = 0f;
    private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Self;
    private const bool CANCASTWHILEDEAD = true;
    /// <summary>
    /// Despite its name, this constant feeds the CanCastWhileTranslating override.
    /// </summary>
    private const bool CANCASTWHILEMOVING = true;

    public override string FriendlyName {
      get {
        return "Mana Regeneration";
      }
    }

    public override string Description {
      get {
        return "Mana Regeneration.";
      }
    }

    public override string BuffDescription {
      get {
        return BUFFDESCRIPTION;
      }
    }

    public override float CastTimeInMilliseconds {
      get {
        return CASTTIME;
      }
    }

    /// <summary>
    /// A 0.5-second cooldown allows at most two casts per second if each cast waits out the
    /// cooldown.
    /// </summary>
    public override float CooldownInSeconds {
      get {
        return 0.5f;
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

    public override bool ShouldUseDuration {
      get {
        return false;
      }
    }

    public override bool CanCastWhileDead {
      get {
        return CANCASTWHILEDEAD;
      }
    }

    public override bool CanCastWhileTranslating {
      get {
        return CANCASTWHILEMOVING;
      }
    }

    /// <summary>
    /// False here, together with CanCastWhileDead true, keeps the effect both castable and not
    /// cleared when the caster dies.
    /// </summary>
    public override bool ClearOnDeath {
      get {
        return false;
      }
    }
  }
}
