/*
 * Walks an avatar to its MovingToTile one tile at a time. CreateSpell ignores the value and builds
 * a MoveToMovingToTileSpell, which only accepts avatars with a MovingToTile set. On cast it sets
 * an effectively endless duration. Every 150 ms after the cast completes, OnUpdate either ends the
 * spell on arrival or casts a PointAndClickTranslation step to a neighbouring tile. Each step
 * closes the column gap before the row gap.
 */
using System;
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike {
  public sealed class MoveToMovingToTileSpellInfo : CoExistSpellInfo {
    private const string FRIENDLYNAME = "";
    private const string DESCRIPTION = "";
    private const string BUFFDESCRIPTION = "";
    private const int CASTTIME = 0;
    private const int COOLDOWN = 0;
    private const float MANACOST = 0f;
    private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;

    public override string FriendlyName {
      get {
        return "MovingToMovingToTile";
      }
    }

    public override string Description {
      get {
        return "Move to the MovingTo tile.";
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
      return new MoveToMovingToTileSpell(owner, this);
    }

    /// <summary>
    /// Walks the avatar to its MovingToTile, one tile (a PointAndClickTranslation) every step, columns first,
    /// and lasts until it is there.
    /// </summary>
    private sealed class MoveToMovingToTileSpell : CoExistSpell {
      private const float STEPMILLISECONDS = 150f;

      /// <summary>
      /// One static info object shared by all instances. Each step creates a new spell from it,
      /// with the next tile's index as its value.
      /// </summary>
      private static readonly PointAndClickTranslationSpellInfo _stepSpellInfo = new PointAndClickTranslationSpellInfo();

      /// <summary>
      /// Counts the steps taken by this instance. Step n + 1 becomes due once
      /// TimeSinceCastCompletedInMilliseconds reaches (n + 1) × 150.
      /// </summary>
      private int _steps;

      public MoveToMovingToTileSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo)
        : base(owner, logicalSpellInfo) {
      }

      protected override bool CanTargetSentient(Sentient sentient) {
        Avatar avatar = sentient as Avatar;
        // Non-avatars and avatars without a destination are rejected, so OnUpdate's cast of Caster
        // to Avatar matches what was targeted.
        return avatar != null && avatar.MovingToTile != null;
      }

      protected override void OnCast() {
        // float.MaxValue keeps the spell running until OnUpdate sets the duration to 0 on arrival.
        Duration.UnmodifiedSet(float.MaxValue);
        base.OnCast();
      }

      protected override void OnUpdate() {
        Avatar avatar = (Avatar)Caster;
        // Example: with _steps at 2, nothing happens until 450 ms have passed; then _steps becomes
        // 3 and the next step waits for 600 ms.
        if (TimeSinceCastCompletedInMilliseconds < (_steps + 1) * STEPMILLISECONDS) {
          return;
        }
        _steps++;
        Tile tile = GameplayScreen.CurrentMap.GetTile(avatar.Index);
        Tile movingToTile = avatar.MovingToTile;
        // Also ends the walk if MovingToTile was cleared while it was in progress. Both the
        // destination and the duration are cleared so the spell stops.
        if (movingToTile == null || tile == movingToTile) {
          avatar.MovingToTile = null;
          Duration.UnmodifiedSet(0f);
          return;
        }
        // Example: from row 2, column 5 to row 4, column 3, the steps go to columns 4 and 3 on row
        // 2, then to rows 3 and 4.
        Tile nextTile = tile.Column != movingToTile.Column
          ? GameplayScreen.CurrentMap.GetTile(tile.Row, tile.Column + Math.Sign(movingToTile.Column - tile.Column))
          : GameplayScreen.CurrentMap.GetTile(tile.Row + Math.Sign(movingToTile.Row - tile.Row), tile.Column);
        avatar.CastSpell(_stepSpellInfo.CreateSpell(avatar, nextTile.Index));
      }
    }
  }
}
