using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GARTAREN.X.SkinnedModelTypes;

namespace GARTAREN.Roguelike
{
    public abstract partial class Monster : Creature
	{
		#region Fields

		public new const int MAXAGGRODISTANCE = 3;
        public const int MINAGGRODISTANCE = 1;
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

		public readonly int[] _aggroTable2;
		private bool _wokeForAReason;
		private bool _hasCachedMonstersInHearingRange;

		#endregion

		#region Properties

		public bool IsSlowed
		{
			get { return _isSlowed; }
		}

		#region Overridden	
		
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

        public sealed override void HandleInput()
        {
            base.HandleInput();
        }

		#region Internals

		#region Updating

		private void UpdateAggrovated()
        {
        	CommunicateAggro();
            OnUpdateAggrovated();
        }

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
        public override void DrawViewPost()
		{
			DrawView_IceLanceParticle();

			base.DrawViewPost();
		}
        #endregion
		#endregion
	}
}
