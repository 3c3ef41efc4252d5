using System;
using GARTAREN.Roguelike.Menu;
using GARTAREN.Roguelike.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using CPU = System.Int16;
using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public sealed partial class ComponentManagerService : DrawableGameComponent
	{
		#region Public Constructors and Destructors
		#endregion

		#region Public Methods
        #endregion

        #region Infrastructure
        #region Public Properties
        public string GameName
		{
			get {return "FritterAndWasteSave";}
		}

		public string ContentRootDirectory
		{
			get {return "Content";}
		}
		#endregion Public Properties
		#region Fields
		#endregion Fields

		#region Public Methods

		public override void Draw (GameTime gameTime)
		{
			DrawComponents();
            base.Draw(gameTime);
        }
        #endregion Public Methods
		#endregion
	}
}
