/*
 * A spawn tower monster, part of a partial class, that holds its spawn timing. Its state includes
 * the spawn tiles, a spawn interval, random spawn time bounds and the tile index used for buff
 * sentients. It also keeps the time of the last spawn and a normalized countdown that only the
 * class itself can set. IsInCombat always returns true. Reset zeroes LastSpawnTime before the base
 * reset, so a tower that comes back starts its spawn timing from scratch.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public sealed partial class SpawnTower : MonsterBase
    {
        #region Variables

        /// <summary>
        /// Static, so one tag array is shared by every SpawnTower instance.
        /// </summary>
        private static Tag[] _tags;

        private Tile[] _tiles;

        public float SpawnInterval;

        public int BuffSentientSpawnTileIndex;

        private int _minSpawnTime;

        private int _maxSpawnTime;

        /// <summary>
        /// When the tower last spawned a monster.
        /// </summary>
        public TimeSpan LastSpawnTime;
        #endregion

        #region Properties

        /// <summary>
        /// Always true, so code that checks combat treats the tower as fighting even with no heroes
        /// near.
        /// </summary>
        public override bool IsInCombat
        {
            get
            {
                return true;
            }
        }
        
        public float NormalizedTimeRemainingUntilSpawn
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// Chains to the pooled constructor with false.
        /// </summary>
        public SpawnTower()
            : this(false)
        {
        }

        public SpawnTower(bool isInPool)
        {
            IsInPool = isInPool;
        }
        public override void Reset()
        {
            // Cleared before base.Reset, so a reused tower does not carry over its previous spawn
            // time.
            LastSpawnTime = TimeSpan.Zero;

            base.Reset();
        }
    }
}
