/*
 * Tests the component manager through GameHost. Restart should leave the logo screen alone in the
 * manager, fading in over frames. Probe counts its HandleInput, UpdateModel and DrawView calls, so
 * the tests can see which components get input, updates and drawing each frame, including while
 * paused.
 */
using GARTAREN.Roguelike;
using Xunit;

public class StartTests
{
    private sealed class Probe : Component
    {
        public int Inputs, Models, Draws;

        public Probe(bool doesHandleInput, bool ignorePause = false, bool isFullScreen = false)
        {
            DoesHandleInput = doesHandleInput;
            IgnorePause = ignorePause;
            IsFullScreen = isFullScreen;
        }

        public override void HandleInput() { Inputs++; }
        public override void UpdateModel() { Models++; }
        public override void DrawView() { Draws++; }
    }

    [Fact]
    public void TheGameStartsWithTheLogoFadingIn()
    {
        GameHost.Restart();
        LogoScreen logo = Assert.IsType<LogoScreen>(Assert.Single(GameHost.Manager.Components));
        // Alpha should lie between 0.2 and 0.5 after 30 frames and reach 1 by frame 100.
        GameHost.Frames(30);
        Assert.InRange(logo.Alpha, 0.2f, 0.5f);
        GameHost.Frames(70);
        Assert.Equal(1f, logo.Alpha);
    }

    [Fact]
    public void InputReachesOnlyTheTopComponentThatHandlesInputAndCoveredOnesAreNotDrawn()
    {
        Probe bottom = new Probe(true), middle = new Probe(true), top = new Probe(false, isFullScreen: true);
        GameHost.Show(bottom);
        GameHost.Do(() => { GameHost.Manager.AddComponent(middle); GameHost.Manager.AddComponent(top); });
        // Middle is the topmost probe that handles input, so only it gets input, and all three
        // update. The full-screen top hides both probes below it from drawing.
        GameHost.Frames(3);
        Assert.Equal(new[] { 0, 3, 0 }, new[] { bottom.Inputs, middle.Inputs, top.Inputs });
        Assert.Equal(new[] { 3, 3, 3 }, new[] { bottom.Models, middle.Models, top.Models });
        Assert.Equal(new[] { 0, 0, 3 }, new[] { bottom.Draws, middle.Draws, top.Draws });
    }

    [Fact]
    public void APausedGameRunsOnlyIgnorePauseComponents()
    {
        Probe paused = new Probe(false), running = new Probe(true, ignorePause: true);
        GameHost.Show(paused);
        GameHost.Do(() => { GameHost.Manager.AddComponent(running); GameHost.Manager.IsPaused = true; });
        // While paused, only the IgnorePause probe updates and takes input, but both probes are
        // still drawn.
        GameHost.Frames(2);
        GameHost.Do(() => GameHost.Manager.IsPaused = false);
        Assert.Equal(new[] { 0, 2, 2 }, new[] { paused.Models, running.Models, running.Inputs });
        Assert.Equal(new[] { 2, 2 }, new[] { paused.Draws, running.Draws });
    }
}
