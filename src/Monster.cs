/*
 * Base class for monsters. Each monster keeps a five-entry aggro table and counts as in combat
 * whenever GetAggroAvatar finds an avatar in that table. While alive and in combat, it first
 * raises the aggro of nearby monsters to at least its own and then runs the OnUpdateAggrovated
 * hook for subclasses. A monster that receives aggro this way can then be in combat itself and
 * pass the aggro on in its own update. After the base post-draw setup, a light blue particle is
 * drawn when the ice-lance flag is set.
 */
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public abstract partial class Monster : Creature
	{
		#region Fields

		/// <summary>
		/// The new modifier hides a constant of the same name in the base class.
		/// </summary>
		public new const int MAXAGGRODISTANCE = 3;
        public const int MINAGGRODISTANCE = 1;
        /// <summary>
        /// In tiles; CommunicateAggro multiplies it by Map.TILESIZE, so monsters within 2 tiles of
        /// world distance hear.
        /// </summary>
        public const int MAXHEARINGDISTANCE = 2;

		public const int MONSTERMAXSTARTINGAGGRO = 10;
		public const int MONSTERMINSTARTINGAGGRO = 5;

		private const int LEVELDIFF_ALWAYSPASS_SUSPICIOUS_IFASLEEP = 3;
		private const int LEVELDIFF_ALWAYSPASS_AWAKE_IFASLEEP = 5;
		private const int LEVELDIFF_ALWAYSFAIL_AWAKE_IFASLEEP = 4;

		private const int LEVELDIFF_ALWAYSPASS_AGGRO_IFSTEALTHED = 3;
		private const int LEVELDIFF_ALWAYSPASS_SUSPICIOUS_IFSTEALTHED = 5;
		private const int LEVELDIFF_ALWAYSFAIL_SUSPICIOUS_IFSTEALTHED = 4;

		private const int LEVELDIFF_ALWAYSPASS_WARNING = 10;
		private const int LEVELDIFF_ALWAYSFAIL_WARNING = 1;
        #endregion

		#region Mutables

        public int SpawnCellRow;
        public int SpawnCellColumn;
        public int SpawnIndex;
        public int SpawnRadius;
        Tile[] _tiles;
        Tile _spawnTile;
        public bool _shouldDrawModel;

		protected float _translationTimeInMilliseconds;
		protected float _translationTimeIsSlowedInMilliseconds;
		private bool _isSlowed;
		#endregion

		#region Fields

		public bool IsBoss;

		private int _runHack;		

		private bool _shouldDrawIcelanceParticles;

		public bool IsInPool;
		public static bool IsAllowedToUpdate;

		/// <summary>
		/// Five entries, compared entry by entry when aggro is shared.
		/// </summary>
		public readonly int[] _aggroTable;
		private bool _wokeForAReason;
		private bool _hasCachedMonstersInHearingRange;

		#endregion

		#region Properties

		public bool IsSlowed
		{
			get { return _isSlowed; }
		}

		#region Overridden	
		
		/// <summary>
		/// Worked out again from the aggro table on every read, not cached.
		/// </summary>
		public override bool IsInCombat
		{
			get
			{
				return this.GetAggroAvatar() != null;
			}
		}
		#endregion

		public bool ShouldDrawIcelanceParticles
		{
			get { return _shouldDrawIcelanceParticles; }
		}
		#endregion

        #region Methods

		public Monster()
		{
			_aggroTable = new int[5];
		}

		/// <summary>
		/// Gets the avatar with the highest aggro in the aggro table, or null when no avatar has any.
		/// </summary>
		public Avatar GetAggroAvatar()
		{
			return GetAggroAvatar(_aggroTable);
		}

        public sealed override void HandleInput()
        {
            base.HandleInput();
        }

		#region Internals

		#region Updating

		/// <summary>
		/// While alive, the monster acts on its aggro when it has any.
		/// </summary>
		protected override void OnUpdateModel_IsAlive()
		{
			// Aggro handling runs before the base alive update.
			if (IsInCombat)
			{
				UpdateAggrovated();
			}
			base.OnUpdateModel_IsAlive();
		}

		/// <summary>
		/// Passes the monster's aggro on to the monsters within hearing distance: each of them has at least as much aggro for each avatar.
		/// </summary>
		private void CommunicateAggro()
		{
			foreach (Creature creature in MonsterFactoryService.Instance.Monsters)
			{
				Monster monster = creature as Monster;
				// The as-cast skips creatures that are not monsters, and monster != this keeps a
				// monster from merging its own table.
				if (monster != null && monster != this && Vector3.Distance(monster.Translation, Translation) <= MAXHEARINGDISTANCE * Map.TILESIZE)
				{
					for (int i = 0; i < _aggroTable.Length; i++)
					{
						// Max never lowers a neighbour's aggro. A neighbour with 3 and this
						// monster with 7 gives 7; a neighbour with 9 keeps 9.
						monster._aggroTable[i] = System.Math.Max(monster._aggroTable[i], _aggroTable[i]);
					}
				}
			}
		}

		private void UpdateAggrovated()
        {
        	// Neighbours are updated first, then the subclass hook runs.
        	CommunicateAggro();
            OnUpdateAggrovated();
        }

        /// <summary>
        /// Empty by default; subclasses override it for their combat behaviour.
        /// </summary>
        protected virtual void OnUpdateAggrovated()
        {
        }

        private void UpdateHeardAggroWarning()
        {
        }

        private void UpdateGaveAggroWarning()
        {
        }

        #endregion

    	#endregion

		#region Drawing
		private void DrawView_IceLanceParticle()
		{
			if (_shouldDrawIcelanceParticles)
			{
				// Drawn only while the ice-lance flag is set.
				DrawView_Particle(Color.LightBlue.ToVector3());
			}
		}


        public override void DrawViewPost()
		{
			DrawView_IceLanceParticle();

			base.DrawViewPost();
		}
        #endregion
		#endregion
	}
}
