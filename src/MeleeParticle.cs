/*
 * A melee particle component with public scale, alpha and active flag; Reset zeroes its start time
 * and marks it inactive so it can be used again.
 */
using System;
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    public partial class MeleeParticle : Component
    {
        public float Scale;
        private float _offsetScale;
        private float _scale;
        public float Alpha;

        public bool IsActive;

        private float _duration;

        public void Reset()
        {
            this._startTime = System.TimeSpan.Zero;
            this.IsActive = false;
        }
    }
}
