/*
 * Describes an action that moves focus to avatar three, as a partial CoExistSpellInfo. Its
 * overrides report a display name, a description, an empty buff description, zero cast time, zero
 * cooldown, zero mana cost and the NA cast-against value.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike {
  public sealed partial class AvatarFocusThreeSpellInfo : CoExistSpellInfo {
    private const string DESCRIPTION = "";
    private const string BUFFDESCRIPTION = "";
    private const int CASTTIME = 0;
    private const int COOLDOWN = 0;
    private const float MANACOST = 0f;
    private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

    public override string FriendlyName {
      get {
        return "Focus Avatar Three";
      }
    }

    public override string Description {
      get {
        return "Moves focus to avatar three.";
      }
    }

    public override string BuffDescription {
      get {
        return BUFFDESCRIPTION;
      }
    }

    /// <summary>
    /// CASTTIME is an int constant that widens to float on return, so the instant cast comes back
    /// as 0f. COOLDOWN is handled the same way below.
    /// </summary>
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
  }
}
