/*
 * Defines an action that moves focus to the previous avatar. It is instant, free and has no
 * cooldown. CreateSpell ignores the value and builds a PreviousAvatarFocusSpell. That spell
 * answers true to both targeting and casting checks and, on cast, calls Avatar.Focus with the
 * caster's AvatarIndex minus one.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike {
  public sealed class PreviousAvatarFocusSpellInfo : CoExistSpellInfo {
    private const string FRIENDLYNAME = "";
    private const string DESCRIPTION = "";
    private const string BUFFDESCRIPTION = "";
    private const int CASTTIME = 0;
    private const int COOLDOWN = 0;
    private const float MANACOST = 0f;
    private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

    public override string FriendlyName {
      get {
        return "Previous avatar focus";
      }
    }

    public override string Description {
      get {
        return "Moves focus to the previous avatar.";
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
      return new PreviousAvatarFocusSpell(owner, this);
    }

    private sealed class PreviousAvatarFocusSpell : CoExistSpell {
      public PreviousAvatarFocusSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo)
        : base(owner, logicalSpellInfo) {
      }

      // The focus moves even when the focused avatar is dead, silenced or busy.
      protected override bool CanTarget_get() {
        return true;
      }

      /// <summary>
      /// Returns true without calling the base, so none of the base cast conditions apply to this
      /// spell.
      /// </summary>
      protected override bool CanCast_get() {
        return true;
      }

      protected override void OnCast() {
        // Example: from AvatarIndex 2 this passes 1. From index 0 it passes -1, and the range
        // check is left to Avatar.Focus.
        Avatar.Focus(((Avatar)Caster).AvatarIndex - 1);
        base.OnCast();
      }
    }
  }
}
