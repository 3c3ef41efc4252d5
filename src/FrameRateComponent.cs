/*
 * Declares a drawable XNA component whose Update and Draw overrides are empty and do not call the
 * base methods.
 */
using Microsoft.Xna.Framework;
using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public class FrameRateComponent : DrawableGameComponent
	{
        public FrameRateComponent (Game game)
            : base(game)
        {
        }

        public override void Update (GameTime gameTime)
        {
        }

        public override void Draw (GameTime gameTime)
        {
		}
    }
}
