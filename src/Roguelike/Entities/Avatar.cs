namespace GARTAREN.Roguelike
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Storage;
    using Xbox.System;
    using Xbox.Graphics;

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

        public float GCDRemaining { get; }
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
			UpdateModel_HealingTowers();
			base.OnMapOrLocationChanged();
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
		#endregion
	}
}
