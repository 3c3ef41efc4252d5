/*
 * Holds scale, alpha, timing, rotation and monster and boss flags for a sphere component; Reset
 * only rewinds _startTime to zero and leaves every other field as it is.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace GARTAREN.Roguelike
{
    public partial class SpellCastingSphere : Component
    {
        public float Scale;

        public float Alpha;
        private float _duration;

        private float _timeOffset;

        private float _rotY;

        public bool IsMonster;

        public bool IsBoss;

        public void Reset()
        {
            _startTime = TimeSpan.Zero;
        }
    }
}
