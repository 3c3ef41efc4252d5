namespace GARTAREN.Roguelike {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.IO;
    using global::System.Threading;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Storage;
    using GARTAREN.X.SkinnedModelTypes;

    public sealed partial class CommonContentService : Component {

        public bool IsGameContentLoaded;
        public bool IsGameContentLoading;

        private bool _isGameContentLoaded_Private;
        public string A1Name;
        public string A2Name;

        public int Width { get; }
        public int Height { get; }
        public int HorizontalCenter { get; }
        public int VerticleCenter { get; }
        public Map Map_0006 { get; }

        public bool ShouldInitialize;
        public bool ShouldExit;
        public bool ShouldLoadStage;
        #region Component Overrides

        public sealed override void Initialize() {
            LoadContentForMenu();
        }

        #endregion

        public class Fonts {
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
            [global::System.Runtime.CompilerServices.IndexerName("Menu_NotSelected")]
            public float this[ComplexTypeModifier<float> e] => ((Colors)e)._menu_NotSelected;
            public float get_Menu_Selected(ComplexTypeModifier<float> e) {
                return ((Colors)e)._menu_Selected;
            }
            public float get_Menu_Disabled(ComplexTypeModifier<float> e) {
                return ((Colors)e)._menu_Disabled;
            }
            public float get_Red(ComplexTypeModifier<float> e) {
                return ((Colors)e)._red;
            }
            public float get_Yellow(ComplexTypeModifier<float> e) {
                return ((Colors)e)._yellow;
            }
            public float get_Black(ComplexTypeModifier<float> e) {
                return ((Colors)e)._black;
            }
            public float get_Green(ComplexTypeModifier<float> e) {
                return ((Colors)e)._green;
            }
            public void LoadContentForGame() {
            }

            public void LoadAllContent() {
            }

            public void Uninitialize() {
            }
        }

        public class Textures {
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
            public Audio() {
            }

            public void LoadAllContent() {
            }

            public void Uninitialize() {

            }
        }
    }
}
