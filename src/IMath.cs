using System;

namespace GARTAREN.Roguelike
{
    public static class IMath
    {
        public const float TWO_PI = (float)(2.0 * Math.PI);
    }
}
