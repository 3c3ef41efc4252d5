/*
 * Defines the player-controlled creature. Each Avatar registers itself in a static five-slot table
 * under its avatar index, and Focus and GetAvatar read that table to move the focus or look an
 * avatar up. Each map or location change scans the monster factory's list and sets nearby healing
 * towers to aggro, but only while the avatar's CanAggroMonster switch is on. On death the avatar
 * clears its combo points and stops its sound instances before the base class handles the death.
 */
namespace GARTAREN.Roguelike
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Storage;

    public sealed partial class Avatar : Creature
    {
        #region Public Fields

        public int DamageDealt;

        public int DamageTaken;

        public int ManaConsumed;

        public bool CanTranslate;

        public Tile MovingToTile;

        public bool IsFocused;
        #endregion

        #region Private Fields

        private int _top;

        private int _left;

        public int SpawnIndex;

        public int SpawnCellColumn;
        public int SpawnCellRow;

        private int _avatarIndex;

        /// <summary>
        /// Backing count for AggroCount and IsInCombat: any value above zero means the avatar is in
        /// combat.
        /// </summary>
        private int _aggroCount;

        private int _runHack;

        public int ComboPoints = 0;

		private SoundEffectInstance _footsteps;
		private SoundEffectInstance _heartbeat;
		private SoundEffectInstance _avatarDamaged;

        public int NetBuff = 0;

		private float _buffDamageMultiplier;

        private float _buffScaleMultiplier;

        private int _frozenCount;

        private Tile[] _aggroRangeTiles;

		private bool _shouldPlaySound;

		private static string _combo = null;

        private readonly ComplexBool _canAggroMonster;

        /// <summary>
        /// The avatars of the stage by avatar index (the index of their column in a monster's aggro table).
        /// </summary>
        private static readonly Avatar[] _avatars = new Avatar[5];
        #endregion

        #region Constructors

        public Avatar(int avatarIndex)
        {
            _avatarIndex = avatarIndex;
            // A later avatar with the same index replaces the earlier one in the table, which is
            // why GetAvatar returns the last one made. An index outside 0 to 4 throws here.
            _avatars[avatarIndex] = this;

            _canAggroMonster = new ComplexBool(this);
            // Set to true through UnmodifiedSet, so a new avatar can aggro healing towers straight
            // away.
            _canAggroMonster.UnmodifiedSet(true);

            // Both start as instances of the silence effect, so Dead can call Stop on them without
            // a null check. _heartbeat gets no instance here, which is why Dead checks it for
            // null.
            _footsteps = CommonContentService.Audio.Silence.CreateInstance();
            _avatarDamaged = CommonContentService.Audio.Silence.CreateInstance();
        }

        /// <summary>
        /// Gets the avatar made last with the index, or null when there is none.
        /// </summary>
        public static Avatar GetAvatar(int avatarIndex)
        {
            return _avatars[avatarIndex];
        }

        #endregion

        #region Public Properties

        public override bool IsTranslating { get; }

        public override bool IsRotating { get; }

        public int AvatarIndex { get { return _avatarIndex; } }

        public int AggroCount { get { return _aggroCount; } }

        public override sealed bool IsInCombat { get { return _aggroCount > 0; } }

        public ComplexBool CanAggroMonster
        {
            get
            {
                return _canAggroMonster;
            }
        }

        /// <summary>
        /// Seconds left until the global cooldown ends, clamped at zero. With the end 1.5 s after
        /// the current game time this returns 1.5; once the end has passed it returns 0 rather than
        /// a negative number.
        /// </summary>
        public float GCDRemaining { get { return MathHelper.Max(0f, (float)(GlobalCooldownEndTime - GameTimeService.Instance.GameTime.TotalGameTime).TotalSeconds); } }
		#endregion

		#region Private Classes, Constructors, and Methods

		private void HandleInput_Orientation()
        {
        }
        public void HandleInput_BAK()
        {
        }
        protected override void OnMapOrLocationChanged()
        {
			// Tower range is checked again on every map or location change, before the base
			// handling runs.
			UpdateModel_HealingTowers();
			base.OnMapOrLocationChanged();
        }
        /// <summary>
        /// Aggravates the healing towers that the avatar has come within aggro distance of.
        /// </summary>
        private void UpdateModel_HealingTowers()
        {
            // The ComplexBool is used directly as a condition. When it is false, no tower is
            // touched.
            if (!CanAggroMonster)
            {
                return;
            }
            foreach (Creature monster in MonsterFactoryService.Instance.Monsters)
            {
                HealingTower healingTower = monster as HealingTower;
                // The range is the aggro distance in tiles times the tile size, compared with the
                // straight-line distance. The test is inclusive, so a tower exactly on the edge
                // aggroes. Monsters that aren't healing towers fail the as-cast and are skipped.
                if (healingTower != null && Vector3.Distance(healingTower.Translation, Translation) <= Monster.MAXAGGRODISTANCE * Map.TILESIZE)
                {
                    // Only ever set to true here, so a tower that falls out of range keeps its
                    // aggro.
                    healingTower.IsAggro = true;
                }
            }
        }
        protected override void Dead()
        {
            ComboPoints = 0;
			_footsteps.Stop();
			_avatarDamaged.Stop();
			if (_heartbeat != null)
			{
				_heartbeat.Stop();
			}
            base.Dead();
        }
        /// <summary>
        /// Moves the focus to the avatar with the index (wrapped around the five): the others lose it and the camera follows it.
        /// </summary>
        public static void Focus(int avatarIndex)
        {
            // Adding the length before the modulo keeps small negative indices in range: -1
            // becomes (-1 + 5) % 5 = 4, and 7 becomes 2.
            avatarIndex = (avatarIndex + _avatars.Length) % _avatars.Length;
            foreach (Avatar avatar in _avatars)
            {
                // Exactly one avatar ends up focused. Every slot is dereferenced, so all five
                // avatars are expected to exist.
                avatar.IsFocused = avatar._avatarIndex == avatarIndex;
            }
            Services.CameraService.AttachCameraToTileItem(_avatars[avatarIndex]);
        }
		#endregion
	}
}
