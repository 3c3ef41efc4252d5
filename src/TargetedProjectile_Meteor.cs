/*
 * A meteor projectile component with no model. Setting Range sets the animation time to 100 ms for
 * each unit, so a Range of 5 gives 500 ms.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public sealed class TargetedProjectile_Meteor : Component
    {
        #region Fields

        public Sentient Target;
        private float _scale;
        private float _totalAnimationTimeInMilliseconds;
        public bool IsComplete;
        public bool IsActive;

		#endregion
		#region Properties

		public int Range
		{
			set
			{
				_totalAnimationTimeInMilliseconds = 100 * (float)value;
			}
		}

        #endregion
    }
}
