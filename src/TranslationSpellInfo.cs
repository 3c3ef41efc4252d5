/*
 * Defines Translation, a self-cast CoExist action that moves its caster and reports
 * AllowDuplicates. CreateSpell builds a TranslationSpell from this info and the value, then calls
 * Reset with the owner, because the constructor it uses takes none. On cast, the spell asks
 * GameplayScreen for the tile that many tiles ahead in the caster's orientation and places the
 * caster there.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike {
  public sealed class TranslationSpellInfo : CoExistSpellInfo {
    private const string FRIENDLYNAME = "";
    private const string BUFFDESCRIPTION = "";
    private const int CASTTIME = 0;
    private const int COOLDOWN = 0;
    private const float MANACOST = 0f;
    private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.Self;
    private readonly int _spellPoolSize = 1;

    public override string FriendlyName {
      get {
        return "Translation";
      }
    }

    public override string Description {
      get {
        return "Translations the target.";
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

    /// <summary>
    /// Reports AllowDuplicates, unlike the other infos shown, which leave this member to the base.
    /// </summary>
    public override DuplicateSpellBehavior DuplicateSpellBehavior {
      get {
        return DuplicateSpellBehavior.AllowDuplicates;
      }
    }

    public override Spell CreateSpell(Sentient owner, float value) {
      TranslationSpell spell = new TranslationSpell(this, value);
      // Reset supplies the owner here, so the spell has its caster before it is returned.
      spell.Reset(owner);
      return spell;
    }

    private sealed class TranslationSpell : CoExistSpell {
      private float _value;

      public TranslationSpell(CoExistSpellInfo logicalSpellInfo, float value)
        : base(logicalSpellInfo) {
        _value = value;
      }

      // moves the caster _value tiles the way it faces; a tile outside the map is refused
      protected override void OnCast() {
        Map map = GameplayScreen.CurrentMap;
        // The float value is truncated toward zero by the int cast, so 2.9 moves two tiles and 0.5
        // moves none.
        Tile tile = GameplayScreen.GetNextTile(map, map.GetTile(Caster.Index), Caster.Orientation, (int)_value);
        if (tile != null) {
          GameplayScreen.PlaceOnTile(Caster, tile);
        }
        // Runs whether or not the caster was moved.
        base.OnCast();
      }
    }
  }
}
