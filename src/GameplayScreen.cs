using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GARTAREN.Roguelike
{
	/// <summary>
	/// Plays one stage: five avatars on a map, with the focused avatar casting the spells the
	/// controls pick.
	/// </summary>
	public sealed class GameplayScreen : FadeScreen, IGameplayScreen
	{
		#region Properties

        public Avatar Tank { get; }

        public Avatar Healer { get; }

        public Avatar Rogue { get; }

        public Avatar Mage { get; }

        public Avatar Hunter { get; }

		/// <summary>
		/// Gets the map of the stage.
		/// </summary>
		public Map Map { get; }

		/// <summary>
		/// Gets the tile the cursor is on: the tile that marking (MovingTo) marks.
		/// </summary>
		public Tile CursorTile
		{
			get { return _cursorTile; }
		}

		/// <summary>
		/// Gets the map of the stage being played, or null when no stage is.
		/// </summary>
		public static Map CurrentMap
		{
			get
			{
				// The first component marked IGameplayScreen gives the map. The result is null
				// while no such component is added.
				foreach (Component component in ComponentManagerService.Instance.Components)
				{
					if (component is IGameplayScreen)
					{
						return ((GameplayScreen)component).Map;
					}
				}
				return null;
			}
		}
        #endregion

		#region Fields

		private bool _hasShownSandbox;

		private static readonly string[] _avatarNames = { "Tank", "Healer", "Rogue", "Mage", "Hunter" };

		private static readonly Color[] _avatarColors = { Color.SteelBlue, Color.Gold, Color.Crimson, Color.MediumPurple, Color.ForestGreen };

		private readonly Avatar[] _avatars;

		private Tile _cursorTile;

		private BasicEffect _effect;

		private ModelData _box;

		private readonly VertexPositionColor[] _floor;

		private readonly VertexPositionColor[] _tileMarker = new VertexPositionColor[6];

		// the spells the controls cast
		private readonly SpellInfo[] _avatarFocusSpellInfos = { new AvatarFocusOneSpellInfo(), new AvatarFocusTwoSpellInfo(), new AvatarFocusThreeSpellInfo(), new AvatarFocusFourSpellInfo(), new AvatarFocusFiveSpellInfo() };
		private readonly SpellInfo _nextAvatarFocusSpellInfo = new NextAvatarFocusSpellInfo();
		private readonly SpellInfo _previousAvatarFocusSpellInfo = new PreviousAvatarFocusSpellInfo();
		private readonly SpellInfo _orientationSpellInfo = new OrientationSpellInfo();
		private readonly SpellInfo _translationSpellInfo = new TranslationSpellInfo();
		private readonly SpellInfo _movingToSpellInfo = new MovingToSpellInfo();
		private readonly SpellInfo _moveToMovingToTileSpellInfo = new MoveToMovingToTileSpellInfo();
		private readonly SpellInfo _toggleCameraZoomSpellInfo = new ToggleCameraZoomSpellInfo();
		private readonly SpellInfo _cameraUpDownSpellInfo = new CameraUpDownSpellInfo();

		#endregion

		#region Constructors

		/// <summary>
		/// Builds the stage: its map (wider for later stages) and the five avatars on their spawn tiles.
		/// </summary>
		public GameplayScreen(int stage)
		{
			DoesHandleInput = true;

			// The second size grows by two per stage. For example, stage 3 adds 6 to it.
			Map = new Map(Map.CELLSIZE * 2, Map.CELLSIZE * 2 + 2 * stage);
			// The avatar indexes 0 to 4 are what _avatarNames, _avatarColors and the five focus
			// spells are looked up by.
			Tank = CreateAvatar(0, 200.0f, 50.0f);
			Healer = CreateAvatar(1, 120.0f, 200.0f);
			Rogue = CreateAvatar(2, 140.0f, 100.0f);
			Mage = CreateAvatar(3, 100.0f, 220.0f);
			Hunter = CreateAvatar(4, 130.0f, 120.0f);
			// This order must match AvatarIndex, since drawing indexes the name and colour arrays
			// with it.
			_avatars = new Avatar[] { Tank, Healer, Rogue, Mage, Hunter };

			// Each tile gets six vertexes (two triangles) at offset Index * 6, so every tile Index
			// must be below Map.Tiles.Length.
			_floor = new VertexPositionColor[Map.Tiles.Length * 6];
			foreach (Tile tile in Map.Tiles)
			{
				// This makes a checkerboard. An even Row + Column is dim gray: (0,0) is dim gray
				// and (0,1) is gray.
				SetTileQuad(_floor, tile.Index * 6, tile, (tile.Row + tile.Column) % 2 == 0 ? Color.DimGray : Color.Gray);
			}
		}

		#endregion

        #region Methods

		public override void Initialize()
		{
			foreach (Avatar avatar in _avatars)
			{
				avatar.Initialize();
			}
			// The Tank starts focused and the cursor starts on its tile.
			Avatar.Focus(Tank.AvatarIndex);
			_cursorTile = Map.GetTile(Tank.Index);
			_effect = new BasicEffect(ComponentManagerService.Instance.GraphicsDevice);
			_effect.VertexColorEnabled = true;
			_box = ModelData.CreateBox(1.0f);
			base.Initialize();
		}

		public override void Uninitialize()
		{
			CameraBase camera = Services.CameraService.CurrentCamera;
			// The camera is detached at its current translation and rotation before the avatars
			// are uninitialized.
			Services.CameraService.DetachCameraFromTileItem(camera.Translation, camera.Rotation);
			foreach (Avatar avatar in _avatars)
			{
				avatar.Uninitialize();
			}
			_box.Uninitialize();
			_effect.Dispose();
			base.Uninitialize();
		}

		/// <summary>
		/// The focused avatar casts the spell of each control pressed. Controls (keyboard / game pad of the controlling player):
		///   move one tile and turn    arrows, W A S D / D-pad, left stick (InputConfigs.UIUp, UIDown, UILeft, UIRight)
		///   focus avatar one..five    1 .. 5
		///   next / previous avatar    E, Tab / right shoulder      Q / left shoulder
		///   move the tile cursor      I J K L / right stick
		///   mark the cursor's tile    M / X
		///   walk to the marked tile   Enter, Space / A (InputConfigs.UISelect)
		///   toggle the camera zoom    Z / Y
		///   camera up / down          Page Up / Page Down, right trigger / left trigger
		///   pause                     Escape / Start, Back, B (InputConfigs.PauseGame)
		/// </summary>
		public override void HandleInput()
		{
			// While fading out no control acts, but the base input handling still runs.
			if (!_isFadingOut)
			{
				InputConfigs inputConfigs = Services.InputService.InputConfigs;
				// The avatar is taken once, so a focus change this frame does not reroute the
				// later casts of the same frame.
				Avatar avatar = GetFocusedAvatar();
				for (int i = 0; i < _avatarFocusSpellInfos.Length; i++)
				{
					// This relies on D1..D5 and NumPad1..NumPad5 being consecutive in Keys, so i =
					// 0..4 stands for keys 1..5.
					if (IsNewPress(Keys.D1 + i, Keys.NumPad1 + i))
					{
						Cast(avatar, _avatarFocusSpellInfos[i], 0.0f);
					}
				}
				if (IsNewPress(Buttons.RightShoulder, Keys.E, Keys.Tab))
				{
					Cast(avatar, _nextAvatarFocusSpellInfo, 0.0f);
				}
				if (IsNewPress(Buttons.LeftShoulder, Keys.Q))
				{
					Cast(avatar, _previousAvatarFocusSpellInfo, 0.0f);
				}
				// Each pressed direction casts its own turn and move, in the order north, east,
				// south, west.
				HandleInput_Move(avatar, inputConfigs.UIUp, Orientations.North);
				HandleInput_Move(avatar, inputConfigs.UIRight, Orientations.East);
				HandleInput_Move(avatar, inputConfigs.UIDown, Orientations.South);
				HandleInput_Move(avatar, inputConfigs.UILeft, Orientations.West);
				HandleInput_Cursor(IsNewPress(Buttons.RightThumbstickUp, Keys.I), Orientations.North);
				HandleInput_Cursor(IsNewPress(Buttons.RightThumbstickRight, Keys.L), Orientations.East);
				HandleInput_Cursor(IsNewPress(Buttons.RightThumbstickDown, Keys.K), Orientations.South);
				HandleInput_Cursor(IsNewPress(Buttons.RightThumbstickLeft, Keys.J), Orientations.West);
				if (IsNewPress(Buttons.X, Keys.M))
				{
					// The cursor tile's index travels as the spell's float value.
					Cast(avatar, _movingToSpellInfo, _cursorTile.Index);
				}
				if (inputConfigs.UISelect)
				{
					Cast(avatar, _moveToMovingToTileSpellInfo, 0.0f);
				}
				if (IsNewPress(Buttons.Y, Keys.Z))
				{
					Cast(avatar, _toggleCameraZoomSpellInfo, 0.0f);
				}
				if (IsNewPress(Buttons.RightTrigger, Keys.PageUp))
				{
					// The value's sign picks the way: +1 for up, -1 for down.
					Cast(avatar, _cameraUpDownSpellInfo, 1.0f);
				}
				if (IsNewPress(Buttons.LeftTrigger, Keys.PageDown))
				{
					Cast(avatar, _cameraUpDownSpellInfo, -1.0f);
				}
				if (inputConfigs.PauseGame)
				{
					PauseGame();
				}
			}
			base.HandleInput();
		}

		public override void UpdateModel()
		{
			foreach (Avatar avatar in _avatars)
			{
				avatar.UpdateModel();
			}
			base.UpdateModel();
		}

		/// <summary>
		/// Draws the tiles, the cursor and the focused avatar's marked tile, then the avatars as boxes facing their
		/// orientation (the focused one full-coloured, taller and crowned), then the focused avatar's stats.
		/// </summary>
		public override void DrawView()
		{
			GraphicsDevice graphicsDevice = ComponentManagerService.Instance.GraphicsDevice;
			CameraBase camera = Services.CameraService.CurrentCamera;
			// The states are set on every draw. CullNone draws the floor quads whatever their
			// winding looks like from the camera.
			graphicsDevice.BlendState = BlendState.AlphaBlend;
			graphicsDevice.DepthStencilState = DepthStencilState.Default;
			graphicsDevice.RasterizerState = RasterizerState.CullNone;
			_effect.View = camera.View;
			_effect.Projection = camera.Projection;
			_effect.Alpha = Alpha;
			_effect.CurrentTechnique.Passes[0].Apply();
			// There are two triangles per tile. For example, 100 tiles make 600 vertexes and 200
			// triangles.
			graphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleList, _floor, 0, _floor.Length / 3);
			Avatar focusedAvatar = GetFocusedAvatar();
			if (focusedAvatar.MovingToTile != null)
			{
				// The marker heights are absolute Y values. The cursor's is higher than the
				// mark's, so it shows over the mark on a shared tile.
				DrawTileMarker(focusedAvatar.MovingToTile, Color.LimeGreen, 0.01f);
			}
			DrawTileMarker(_cursorTile, Color.Yellow * 0.6f, 0.02f);

			foreach (Avatar avatar in _avatars)
			{
				// The focused avatar is 1.4 tall, the others 1.0, and unfocused colours are scaled
				// to 55%.
				float height = avatar.IsFocused ? 1.4f : 1.0f;
				Vector3 color = (avatar.IsFocused ? _avatarColors[avatar.AvatarIndex] : _avatarColors[avatar.AvatarIndex] * 0.55f).ToVector3();
				Vector3 facing = GetDirection(avatar.Orientation);
				// The body is lifted by half its height, so a 1.4-tall body is raised 0.7.
				_box.Draw(Matrix.CreateScale(0.6f, height, 0.6f) * Matrix.CreateTranslation(avatar.Translation + Vector3.Up * height / 2.0f), null, BlendState.AlphaBlend, color, Alpha);
				// The small box sits 0.35 toward the facing, 0.2 below the top, so the orientation
				// can be read.
				_box.Draw(Matrix.CreateScale(0.2f) * Matrix.CreateTranslation(avatar.Translation + facing * 0.35f + Vector3.Up * (height - 0.2f)), null, BlendState.AlphaBlend, color, Alpha);
				if (avatar.IsFocused)
				{
					// The white crown floats 0.4 above the focused body.
					_box.Draw(Matrix.CreateScale(0.25f) * Matrix.CreateTranslation(avatar.Translation + Vector3.Up * (height + 0.4f)), null, BlendState.AlphaBlend, Vector3.One, Alpha);
				}
			}

			// The index is shown from 1, matching the focus keys 1 to 5.
			DrawString(string.Format("{0} ({1})   Health {2:0}/{3:0}   Mana {4:0}/{5:0}", _avatarNames[focusedAvatar.AvatarIndex], focusedAvatar.AvatarIndex + 1,
				(float)focusedAvatar.Health, (float)focusedAvatar.MaxHealth, (float)focusedAvatar.Mana, (float)focusedAvatar.MaxMana), new Vector2(40.0f, 30.0f), Color.White);
			DrawString("Arrows move   1-5 Q E focus   IJKL cursor   M mark it   Enter walk to the mark", new Vector2(40.0f, 630.0f), Color.LightGray);
			DrawString("Z zoom   Page Up / Page Down tilt the camera   Esc pause", new Vector2(40.0f, 670.0f), Color.LightGray);
			base.DrawView();
		}

        public void Quit()
		{
			// Quit is ignored during either fade.
			if (!_isFadingIn && !_isFadingOut)
			{
				_nextScreen = new StageCompleteScreen(false);
				FadeOut();
			}
		}

		/// <summary>
		/// Pauses the game under the pause screen.
		/// </summary>
		private void PauseGame()
		{
			// The game is paused before the pause screen is added.
			ComponentManagerService.Instance.IsPaused = true;
			ComponentManagerService.Instance.AddComponent(new TrialModePauseScreen());
		}

		private Avatar GetFocusedAvatar()
		{
			foreach (Avatar avatar in _avatars)
			{
				if (avatar.IsFocused)
				{
					return avatar;
				}
			}
			// The Tank is the fallback when no avatar is focused.
			return Tank;
		}

		/// <summary>
		/// Makes the avatar with its stats and puts it on its spawn tile.
		/// </summary>
		private Avatar CreateAvatar(int avatarIndex, float health, float mana)
		{
			Avatar avatar = new Avatar(avatarIndex);
			// The maximums are set before Reset is called.
			avatar.MaxHealth.UnmodifiedSet(health);
			avatar.MaxMana.UnmodifiedSet(mana);
			avatar.Reset();
			avatar.SpawnCellRow = 1;
			avatar.SpawnCellColumn = 0;
			// Spawn indexes 2 to 6 in cell (1, 0) give each avatar its own tile.
			avatar.SpawnIndex = 2 + avatarIndex;
			PlaceOnTile(avatar, Map.GetTile(avatar.SpawnCellRow, avatar.SpawnCellColumn, avatar.SpawnIndex));
			return avatar;
		}

		/// <summary>
		/// The focused avatar turns to the orientation and moves one tile that way.
		/// </summary>
		private void HandleInput_Move(Avatar avatar, bool isPressed, Orientations orientation)
		{
			if (isPressed)
			{
				// The turn is cast before the move, so the one-tile move goes the new way.
				Cast(avatar, _orientationSpellInfo, (int)orientation);
				Cast(avatar, _translationSpellInfo, 1.0f);
			}
		}

		private void HandleInput_Cursor(bool isPressed, Orientations orientation)
		{
			// At the map edge GetNextTile gives null, and the cursor stays where it is.
			Tile tile = isPressed ? GetNextTile(Map, _cursorTile, (int)orientation, 1) : null;
			if (tile != null)
			{
				_cursorTile = tile;
			}
		}

		private static void Cast(Avatar avatar, SpellInfo spellInfo, float value)
		{
			Spell spell = spellInfo.CreateSpell(avatar, value);
			// This is set again after CreateSpell, because a CreateSpell may ignore the value
			// (HealthRegenerationSpellInfo's does).
			spell.InputValue = value;
			avatar.CastSpell(spell);
		}

		private static bool IsNewPress(params Keys[] keys)
		{
			foreach (Keys key in keys)
			{
				if (Services.InputService.InputState.IsNewKeyPress(key))
				{
					return true;
				}
			}
			return false;
		}

		private static bool IsNewPress(Buttons button, params Keys[] keys)
		{
			// This uses the first controlling player's pad, or PlayerIndex.One when none is set.
			PlayerIndex? playerIndex = Services.InputService.PlayerIndexes[0];
			return Services.InputService.InputState.IsNewButtonPress(button, playerIndex ?? PlayerIndex.One) || IsNewPress(keys);
		}

		private void DrawTileMarker(Tile tile, Color color, float height)
		{
			// The one buffer is refilled and drawn right away for each marker.
			SetTileQuad(_tileMarker, 0, tile, color);
			for (int i = 0; i < _tileMarker.Length; i++)
			{
				_tileMarker[i].Position.Y = height;
			}
			ComponentManagerService.Instance.GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleList, _tileMarker, 0, 2);
		}

		/// <summary>
		/// Sets the two triangles of a tile (a little smaller than the tile, so that the grid shows) from the offset.
		/// </summary>
		private static void SetTileQuad(VertexPositionColor[] vertexes, int offset, Tile tile, Color color)
		{
			// Quads span 92% of the tile. With a TILESIZE of 1, half is 0.46 and the gap between
			// tiles is 0.08.
			float half = Map.TILESIZE * 0.46f;
			Vector3 a = tile.Translation + new Vector3(-half, 0.0f, -half);
			Vector3 b = tile.Translation + new Vector3(half, 0.0f, -half);
			Vector3 c = tile.Translation + new Vector3(half, 0.0f, half);
			Vector3 d = tile.Translation + new Vector3(-half, 0.0f, half);
			// The two triangles are a-b-c and a-c-d.
			vertexes[offset] = new VertexPositionColor(a, color);
			vertexes[offset + 1] = new VertexPositionColor(b, color);
			vertexes[offset + 2] = new VertexPositionColor(c, color);
			vertexes[offset + 3] = new VertexPositionColor(a, color);
			vertexes[offset + 4] = new VertexPositionColor(c, color);
			vertexes[offset + 5] = new VertexPositionColor(d, color);
		}

		/// <summary>
		/// Gets the way an orientation faces on the map: north is toward the first row (-Z), east toward the last column (+X).
		/// </summary>
		public static Vector3 GetDirection(int orientation)
		{
			// In XNA, Forward is -Z and Right is +X. Any value other than north, east or south
			// faces west.
			switch ((Orientations)orientation)
			{
				case Orientations.North:
					return Vector3.Forward;
				case Orientations.East:
					return Vector3.Right;
				case Orientations.South:
					return Vector3.Backward;
				default:
					return Vector3.Left;
			}
		}

		/// <summary>
		/// Gets the tile the distance away from the tile in the orientation, or null when that is outside the map.
		/// </summary>
		public static Tile GetNextTile(Map map, Tile tile, int orientation, int distance)
		{
			Vector3 direction = GetDirection(orientation) * distance;
			// Z steps rows and X steps columns. For example, north at distance 2 gives Row - 2.
			return map.GetTile(tile.Row + (int)direction.Z, tile.Column + (int)direction.X);
		}

		/// <summary>
		/// Gets the orientation that faces from one tile toward another (along the longer way).
		/// </summary>
		public static int GetOrientation(Tile fromTile, Tile toTile)
		{
			int rows = toTile.Row - fromTile.Row;
			int columns = toTile.Column - fromTile.Column;
			// Ties go to east or west, and the same tile gives West. For example, +2 rows and -2
			// columns face West.
			if (System.Math.Abs(columns) >= System.Math.Abs(rows))
			{
				return (int)(columns > 0 ? Orientations.East : Orientations.West);
			}
			return (int)(rows > 0 ? Orientations.South : Orientations.North);
		}

		/// <summary>
		/// Puts the tile item on the tile: it moves there, and its index changes (which tells it that its location changed).
		/// </summary>
		public static void PlaceOnTile(TileItem tileItem, Tile tile)
		{
			// Translation is set before Index, so whatever the Index change sets off already sees
			// the new position.
			tileItem.Translation = tile.Translation;
			tileItem.Index = tile.Index;
		}
		#endregion
	}
}
