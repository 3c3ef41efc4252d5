/*
 * Loads shared content in two phases. Initialize loads the menu content at once on the calling
 * thread, and the game content is loaded later on a thread-pool worker once a screen raises
 * ShouldLoadStage. UpdateModel runs the hand-off each frame: it queues the worker only when no
 * load is running or finished, and it changes the public IsGameContentLoading and
 * IsGameContentLoaded pair only on its own thread, after the worker has set the private completion
 * flag. The nested Fonts, Colors, Textures, ModelDatas and Audio classes hold the assets, mostly
 * in static fields that screens read directly.
 */
namespace GARTAREN.Roguelike {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.IO;
    using global::System.Threading;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Storage;

    public sealed partial class CommonContentService : Component {

        /// <summary>
        /// Set only by UpdateModel, after the worker has finished; screens such as LoadingScreen
        /// poll it to know when to move on.
        /// </summary>
        public bool IsGameContentLoaded;
        /// <summary>
        /// True from the frame the worker is queued until the frame its completion is seen, and it
        /// keeps UpdateModel from queueing a second load meanwhile.
        /// </summary>
        public bool IsGameContentLoading;

        /// <summary>
        /// Written by the worker when LoadGameContent ends and read by UpdateModel, which turns it
        /// into the public flags.
        /// </summary>
        private bool _isGameContentLoaded_Private;
        public string A1Name;
        public string A2Name;

        public int Width { get; }
        public int Height { get; }
        public int HorizontalCenter { get; }
        public int VerticalCenter { get; }
        public Map Map_0006 { get; }

        public bool ShouldInitialize;
        public bool ShouldExit;
        /// <summary>
        /// A request flag: a screen sets it, and UpdateModel clears it in the same frame it queues
        /// the load. If a load is already running or finished, the request is left set and ignored.
        /// </summary>
        public bool ShouldLoadStage;
        #region Component Overrides

        /// <summary>
        /// Only the menu content is loaded here and synchronously, so Fonts.Font, Textures.White
        /// and Audio.Silence are set once Initialize returns.
        /// </summary>
        public sealed override void Initialize() {
            LoadContentForMenu();
        }

        /// <summary>
        /// Once a screen sets ShouldLoadStage, loads the game content on a worker thread (IsGameContentLoading);
        /// IsGameContentLoaded turns true on the first frame after it is done.
        /// </summary>
        public override void UpdateModel() {
            // All three checks are needed to avoid a second worker. Example: on frame 1,
            // ShouldLoadStage is true and both flags are false, so the request is consumed and the
            // worker is queued. On frame 2, IsGameContentLoading is true, so a new request does
            // nothing.
            if (ShouldLoadStage && !IsGameContentLoading && !IsGameContentLoaded) {
                ShouldLoadStage = false;
                IsGameContentLoading = true;
                // LoadGameContent runs on a thread-pool thread, and this overload passes it a null
                // state.
                ThreadPool.QueueUserWorkItem(LoadGameContent);
            }
            // Both public flags change here, one after the other on the same thread, so a reader
            // on that thread never sees loading and loaded both true.
            if (IsGameContentLoading && _isGameContentLoaded_Private) {
                IsGameContentLoading = false;
                IsGameContentLoaded = true;
            }
            base.UpdateModel();
        }

        #endregion

        /// <summary>
        /// The worker calls LoadContentForGame on these instances; the font and colours themselves
        /// are static members read elsewhere.
        /// </summary>
        private readonly Fonts _fonts = new Fonts();
        private readonly Colors _colors = new Colors();

        /// <summary>
        /// The content the menus need: the font, a 1 x 1 white texture and a silent sound (the placeholders for missing art).
        /// </summary>
        private void LoadContentForMenu() {
            // The game held by the ComponentManagerService singleton supplies the content manager
            // and the graphics device used below.
            Game game = ComponentManagerService.Instance.Game;
            Fonts.Font = game.Content.Load<SpriteFont>("Font");
            // The texture is created in code, not loaded from content, so the SetData call below
            // is what makes its single pixel white.
            Textures.White = new Texture2D(game.GraphicsDevice, 1, 1);
            Textures.White.SetData(new[] { Color.White });
            Audio.Silence = new SoundEffect(new byte[4410], 22050, AudioChannels.Mono);
            // Button._menuMove gets an instance of the silent sound, so a menu-move sound played
            // through it is inaudible.
            Button._menuMove = Audio.Silence.CreateInstance();
        }

        /// <summary>
        /// The order is fonts, then colours, then the flag. The flag must be set last, or
        /// UpdateModel could report the content as loaded before both loaders have run.
        /// </summary>
        private void LoadGameContent(object state) {
            _fonts.LoadContentForGame();
            _colors.LoadContentForGame();
            _isGameContentLoaded_Private = true;
        }

        public class Fonts {
            /// <summary>
            /// The SpriteFont all text is drawn with (content "Font", DejaVu Sans 20).
            /// </summary>
            public static SpriteFont Font;

            public void LoadContentForGame() {
            }

            public void Uninitialize() {
            }

            public void LoadAllContent() {
            }

            public Fonts() {
            }
        }

        public partial class Colors {
            // The colours the screens draw with.
            public static readonly Color MenuNotSelected = Color.Gray;
            public static readonly Color MenuSelected = Color.White;
            public static readonly Color MenuDisabled = Color.DimGray;
            public static readonly Color Red = Color.Red;
            public static readonly Color Yellow = Color.Yellow;
            public static readonly Color Black = Color.Black;
            public static readonly Color Green = Color.Green;

            // The brightness of each colour (0 dark .. 1 full), as the getters below read it.
            private readonly float _menu_NotSelected = 0.5f;
            private readonly float _menu_Selected = 1f;
            private readonly float _menu_Disabled = 0.4f;
            private readonly float _red = 1f;
            private readonly float _yellow = 1f;
            private readonly float _black = 0f;
            private readonly float _green = 1f;

            /// <summary>
            /// Returns _menu_NotSelected, 0.5, whatever modifier is passed; each getter below works
            /// the same way with its own field.
            /// </summary>
            public float GetMenuNotSelected(ComplexTypeModifier<float> e) {
                return _menu_NotSelected;
            }
            public float GetMenuSelected(ComplexTypeModifier<float> e) {
                return _menu_Selected;
            }
            public float GetMenuDisabled(ComplexTypeModifier<float> e) {
                return _menu_Disabled;
            }
            public float GetRed(ComplexTypeModifier<float> e) {
                return _red;
            }
            public float GetYellow(ComplexTypeModifier<float> e) {
                return _yellow;
            }
            public float GetBlack(ComplexTypeModifier<float> e) {
                return _black;
            }
            public float GetGreen(ComplexTypeModifier<float> e) {
                return _green;
            }
            public void LoadContentForGame() {
            }

            public void LoadAllContent() {
            }

            public void Uninitialize() {
            }
        }

        public class Textures {
            /// <summary>
            /// A 1 x 1 white texture: the placeholder for missing textures, and for drawing plain rectangles.
            /// </summary>
            public static Texture2D White;

            public void Uninitialize() {
            }

            public Textures() {
            }
        }

        public class ModelDatas {
            public ModelData Beam;
            public ModelData IceShard;
            public ModelData IceCrystal;
            public ModelData IceShardGlow;
            public ModelData TargetedIceShard;
            public ModelData Plane_XY;
            public ModelData IceBlocks;
            public ModelData Skydome;
            public ModelData LifeLeech;
            public ModelData Sphere;
            public ModelData Particle;
            public ModelData Twist;
            public ModelData Spike;
            public ModelData Meteor;
            public ModelData HealingTower;
            public ModelData Confusion;

            public ModelDatas() {
            }

            /// <summary>
            /// Releases Plane_XY, IceShard and IceBlocks, and each slot is nulled after release, so
            /// a second call skips it. The other slots are not touched.
            /// </summary>
            public void Uninitialize() {
                if (Plane_XY != null) {
                    Plane_XY.Uninitialize();
                    Plane_XY = null;
                }

                if (IceShard != null) {
                    IceShard.Uninitialize();
                    IceShard = null;
                }
                if (IceBlocks != null) {
                    IceBlocks.Uninitialize();
                    IceBlocks = null;
                }
            }
        }

        public class Audio {
            /// <summary>
            /// A silent sound (0.1 s): the placeholder for missing sounds.
            /// </summary>
            public static SoundEffect Silence;

            public Audio() {
            }

            public void LoadAllContent() {
            }

            public void Uninitialize() {

            }
        }
    }
}
