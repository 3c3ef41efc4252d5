/*
 * Ice crystal component that stores start and end locations with a one-second animation length and
 * exposes an IsComplete flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
	public sealed class IceCrystal : Component
	{
		float _totalAnimationTimeInMilliseconds;
		public bool IsComplete;
		public IceCrystal(Vector3 startLocation, Vector3 endLocation)
		{
			_startTime = TimeSpan.Zero;
			_totalAnimationTimeInMilliseconds = 1000;
			_startLocation = startLocation;
			_endLocation = endLocation;

		}
		
	}

}
