/*
 * Plays stage 0 on the real game through GameHost, sending keys as taps and checking the
 * GameplayScreen's avatars, map and camera afterwards. The tests cover focus changes with number
 * keys and E/Q cycling, single-tile moves stopped at the map edge, and walking to a tile marked
 * with I/L and M. They also cover camera zoom and tilt, and a box model that must render the same
 * pixels with and without counter-clockwise culling. The last test quits from the pause menu and
 * expects a failed stage result.
 */
using System.Reflection;
using GARTAREN.Roguelike;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

public class GameplayTests
{
    // Stage 0: a 16 x 16 map; the avatars spawn on row 8, columns 2 to 6 (Tank first, focused).
    private static GameplayScreen ShowStage()
    {
        // The screen is built inside Do so that it is made on the game thread, where anything with
        // graphics has to be created.
        GameplayScreen screen = null;
        GameHost.Start();
        GameHost.Do(() => screen = new GameplayScreen(0));
        GameHost.Show(screen);
        GameHost.Frames(40);
        return screen;
    }

    // A key pressed for a frame, then released for a frame, so that the next press is a new one.
    private static void Tap(Keys key)
    {
        GameHost.Press(key);
        GameHost.Frames(1);
    }

    [Fact]
    public void FocusMovesToTheAvatarOfTheKeyAndCyclesToTheNextAndPrevious()
    {
        GameplayScreen screen = ShowStage();
        Assert.True(screen.Tank.IsFocused);

        // The order shown by these taps: D3 focuses the Rogue, two E taps reach the Hunter, a
        // third E wraps round to the Tank, and Q steps back to the Hunter. The camera follows the
        // newly focused avatar.
        Tap(Keys.D3);
        Assert.True(screen.Rogue.IsFocused);
        Assert.False(screen.Tank.IsFocused);
        Assert.Same(screen.Rogue, Services.CameraService.CurrentCamera.TileItem);

        Tap(Keys.E);
        Tap(Keys.E);
        Assert.True(screen.Hunter.IsFocused);
        Tap(Keys.E);
        Assert.True(screen.Tank.IsFocused);
        Tap(Keys.Q);
        Assert.True(screen.Hunter.IsFocused);
    }

    [Fact]
    public void AMoveTurnsTheAvatarAndStepsOneTileButTheEdgeOfTheMapStopsIt()
    {
        GameplayScreen screen = ShowStage();
        Assert.Equal(screen.Map.GetTile(8, 2).Index, screen.Tank.Index);

        // Up goes from row 8 to row 7 (north is a lower row) and turns the Tank to face North.
        Tap(Keys.Up);
        Assert.Equal(screen.Map.GetTile(7, 2).Index, screen.Tank.Index);
        Assert.Equal((int)Orientations.North, screen.Tank.Orientation);

        // Two Left taps take column 2 to 0. A third Left at the edge leaves the Tank's tile
        // unchanged but still turns it West, and the Tank stays exactly on the tile centre.
        Tap(Keys.Left);
        Tap(Keys.Left);
        Assert.Equal(screen.Map.GetTile(7, 0).Index, screen.Tank.Index);
        Tap(Keys.Left);
        Assert.Equal(screen.Map.GetTile(7, 0).Index, screen.Tank.Index);
        Assert.Equal((int)Orientations.West, screen.Tank.Orientation);
        Assert.Equal(screen.Map.GetTile(7, 0).Translation, screen.Tank.Translation);
    }

    [Fact]
    public void TheFocusedAvatarWalksToTheMarkedTile()
    {
        GameplayScreen screen = ShowStage();
        Tap(Keys.I);
        Tap(Keys.I);
        Tap(Keys.L);
        Tap(Keys.M);
        Tile marked = screen.Map.GetTile(6, 3);
        Assert.Same(marked, screen.Tank.MovingToTile);

        Tap(Keys.Enter);
        // 60 frames give a second of game time for the walk; on arrival MovingToTile is cleared.
        // The Healer, which spawned at (8, 3), has not moved.
        GameHost.Frames(60);
        Assert.Equal(marked.Index, screen.Tank.Index);
        Assert.Null(screen.Tank.MovingToTile);
        Assert.Equal(screen.Map.GetTile(8, 3).Index, screen.Healer.Index);
    }

    [Fact]
    public void TheZoomTogglesAndTheCameraTilts()
    {
        ShowStage();
        CameraBase camera = Services.CameraService.CurrentCamera;
        Assert.False(camera.IsZoomedIn);
        Tap(Keys.Z);
        Assert.True(camera.IsZoomedIn);
        Tap(Keys.Z);
        Assert.False(camera.IsZoomedIn);

        float pitch = camera.Rotation.X;
        // PageUp tilts the camera by lowering its pitch, the X rotation.
        Tap(Keys.PageUp);
        Assert.True(camera.Rotation.X < pitch);
    }

    [Fact]
    public void ABoxLooksTheSameWhetherOrNotCounterClockwiseFacesAreCulled()
    {
        GameplayScreen screen = ShowStage();
        // One 320 x 180 image per rasterizer state, each filled by reading back the render target.
        Color[][] images = { new Color[320 * 180], new Color[320 * 180] };
        RasterizerState[] states = { RasterizerState.CullNone, RasterizerState.CullCounterClockwise };
        GameHost.Do(() =>
        {
            GraphicsDevice graphicsDevice = GameHost.Manager.GraphicsDevice;
            ModelData box = ModelData.CreateBox(3.0f);
            for (int i = 0; i < states.Length; i++)
            {
                // The target has a depth buffer so that the box is drawn with depth testing, as it
                // is on screen.
                using (RenderTarget2D target = new RenderTarget2D(graphicsDevice, 320, 180, false, SurfaceFormat.Color, DepthFormat.Depth24))
                {
                    graphicsDevice.SetRenderTarget(target);
                    graphicsDevice.Clear(Color.Black);
                    graphicsDevice.RasterizerState = states[i];
                    box.Draw(Matrix.CreateTranslation(screen.Tank.Translation), null, BlendState.Opaque, Vector3.One, 1.0f);
                    graphicsDevice.SetRenderTarget(null);
                    target.GetData(images[i]);
                }
            }
            box.Uninitialize();
        });
        // The first image must not be all black, so that the box was really drawn. The equal
        // second image shows that culling counter-clockwise faces removes no visible face.
        Assert.Contains(images[0], color => color != Color.Black);
        Assert.Equal(images[0], images[1]);
    }

    [Fact]
    public void QuittingFromThePauseMenuFailsTheStage()
    {
        ShowStage();
        // Escape opens the trial pause screen, because the licence check answers trial. Down then
        // Enter picks its second entry, which quits, and 40 frames let the result screen replace
        // gameplay.
        Tap(Keys.Escape);
        Assert.IsType<TrialModePauseScreen>(GameHost.Top);
        Tap(Keys.Down);
        Tap(Keys.Enter);
        GameHost.Frames(40);
        StageCompleteScreen result = Assert.IsType<StageCompleteScreen>(GameHost.Top);
        // The success flag is private, so it is read by reflection.
        Assert.False((bool)typeof(StageCompleteScreen).GetField("_isSuccess", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(result));
    }
}
