/*
 * Drives the menu screens of the real game through GameHost by pressing keys and pad buttons, then
 * checks the top screen, its alpha or its private fields. Screen changes pass through fades, so
 * most steps wait FADE frames before the next key. Private state is read by reflection through
 * Field. Tests that change shared settings, such as the screen-safe option, set them back before
 * they end.
 */
using System;
using System.Reflection;
using GARTAREN.Roguelike;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

public class ScreenTests
{
    /// <summary>
    /// A button that reports itself invisible, which the menu's Up and Down have to skip.
    /// </summary>
    private sealed class HiddenButton : Button
    {
        public override bool IsVisible { get { return false; } }
    }

    // Frames until a screen's fade in (0.5 s) or fade out (0.35 s) is over.
    private const int FADE = 32;

    /// <summary>
    /// Type.GetField with NonPublic does not return private fields declared on a base class, so the
    /// search walks up the base types. It throws ArgumentException with the field's name if no type
    /// declares the field.
    /// </summary>
    private static T Field<T>(object screen, string name)
    {
        for (Type type = screen.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null)
            {
                return (T)field.GetValue(screen);
            }
        }
        throw new ArgumentException(name);
    }

    [Fact]
    public void AScreenFadesInThenOutAndIsReplacedByTheNextOne()
    {
        InfoMenuScreen screen = new InfoMenuScreen();
        GameHost.Show(screen);
        // 15 frames are 0.25 s, half of the 0.5 s fade in, so alpha is about 0.5; 32 frames in all
        // (0.53 s) complete it.
        GameHost.Frames(15);
        Assert.InRange(screen.Alpha, 0.4f, 0.6f);
        GameHost.Frames(17);
        Assert.Equal(1f, screen.Alpha);
        GameHost.Press(Keys.Escape);
        // Press takes 2 frames, so 12 frames (0.2 s) into the 0.35 s fade out alpha is about 0.43.
        // 12 more frames (0.4 s) end it, and the info screen is gone.
        GameHost.Frames(10);
        Assert.InRange(screen.Alpha, 0.4f, 0.7f);
        Assert.Same(screen, GameHost.Top);
        GameHost.Frames(12);
        Assert.IsType<MainMenu2Screen>(Assert.Single(GameHost.Manager.Components));
    }

    [Fact]
    public void TheLogoLeadsToTheAttractScreenWhereStartLeadsToTheMainMenu()
    {
        GameHost.Restart();
        // 250 frames, a little over 4 s, let the logo hand over to the attract screen.
        GameHost.Frames(250);
        Assert.IsType<AttractScreen>(GameHost.Top);
        GameHost.Frames(FADE);
        GameHost.Press(Keys.Enter);
        // The keyboard's Enter makes player One the controlling player.
        Assert.Equal(PlayerIndex.One, Services.InputService.PlayerIndexes[0]);
        GameHost.Frames(60);
        Assert.IsType<MainMenu2Screen>(Assert.Single(GameHost.Manager.Components));
    }

    [Fact]
    public void TheMainMenuMovesOverVisibleButtonsAndSelectsOne()
    {
        MainMenu2Screen menu = new MainMenu2Screen();
        // The hidden button sits at index 1, so Down from the first button must land on the first
        // visible button from index 2 on.
        menu.Components.Insert(1, new HiddenButton());
        GameHost.Show(menu);
        GameHost.Frames(FADE);
        GameHost.Press(Keys.Down);
        int next = menu.Components.FindIndex(2, component => ((Button)component).IsVisible);
        Assert.Equal(next, menu.Components.FindIndex(component => ((Button)component).IsFocused));
        GameHost.Press(Keys.Up);
        Assert.True(((Button)menu.Components[0]).IsFocused);
        // Presses Down until the focused button's text is Options.
        while (((Button)menu.Components.Find(component => ((Button)component).IsFocused)).Content != "Options")
        {
            GameHost.Press(Keys.Down);
        }
        GameHost.Press(Keys.Enter);
        GameHost.Frames(FADE);
        Assert.IsType<OptionsScreen>(GameHost.Top);
    }

    [Fact]
    public void StageAndGameTypeSelectLeadToGameplay()
    {
        GameHost.Show(new StageSelectScreen());
        GameHost.Frames(FADE);
        for (int i = 0; i < 7; i++)
        {
            GameHost.Press(Keys.Left);
        }
        GameHost.Press(Keys.Enter);
        GameHost.Frames(FADE);
        Assert.IsType<GameTypeScreen>(GameHost.Top);
        GameHost.Frames(FADE);
        GameHost.Press(Keys.Enter);
        // The game's content loads on another thread, so frames run until the gameplay screen is
        // on top, up to the 600 frames FramesUntil allows.
        GameHost.FramesUntil(() => GameHost.Top is GameplayScreen);
        Assert.True(Services.CommonContentService.IsGameContentLoaded);
        Assert.IsType<GameplayScreen>(Assert.Single(GameHost.Manager.Components));
    }

    [Theory]
    [InlineData(typeof(StageSelectScreen))]
    [InlineData(typeof(GameTypeScreen))]
    public void BackingOutOfASelectScreenReturnsToTheMainMenu(Type screenType)
    {
        // GameTypeScreen takes a stage index; 0 is used here.
        GameHost.Show(screenType == typeof(GameTypeScreen) ? new GameTypeScreen(0) : new StageSelectScreen());
        GameHost.Frames(FADE);
        GameHost.Press(Keys.Escape);
        GameHost.Frames(FADE);
        Assert.IsType<MainMenu2Screen>(Assert.Single(GameHost.Manager.Components));
    }

    [Fact]
    public void OptionsRowsChangeTheSaveOptionsAndTheVolume()
    {
        // The same SaveOptions object is read after each key, and IsScreenSafe is kept so that the
        // test can put it back at the end.
        SaveOptions options = Services.StorageDeviceService.SaveOptions;
        bool isScreenSafe = options.IsScreenSafe;
        GameHost.Show(new OptionsScreen());
        GameHost.Frames(FADE);
        // Right on the first row flips IsScreenSafe, and three Downs reach the master volume row.
        GameHost.Press(Keys.Right);
        Assert.NotEqual(isScreenSafe, options.IsScreenSafe);
        for (int i = 0; i < 3; i++)
        {
            GameHost.Press(Keys.Down);
        }
        // With the volume set to 0.5, one Left gives 0.4. The effects volume in use becomes 0.4
        // times the FX volume, checked to three decimal places.
        options.MasterVolume = 0.5f;
        GameHost.Press(Keys.Left);
        Assert.Equal(0.4f, options.MasterVolume, 3);
        Assert.Equal(0.4f * options.FXVolume, SoundEffect.MasterVolume, 3);
        for (int i = 0; i < 3; i++)
        {
            GameHost.Press(Keys.Up);
        }
        // Back on the first row, Right flips IsScreenSafe again, to its value before the test.
        GameHost.Press(Keys.Right);
        Assert.Equal(isScreenSafe, options.IsScreenSafe);
    }

    [Theory]
    [InlineData(typeof(BestiaryScreen))]
    [InlineData(typeof(StageInfoScreen))]
    public void InfoScreensShowTheSpoilerAlertUntilAllowedThenPageTheirTexts(Type screenType)
    {
        FadeScreen screen = (FadeScreen)Activator.CreateInstance(screenType);
        GameHost.Show(screen);
        GameHost.Frames(FADE);
        // While the spoiler alert shows, Right leaves the page index at 0; after Enter allows
        // spoilers, Right moves it to 1.
        GameHost.Press(Keys.Right);
        Assert.Equal(0, Field<int>(screen, "_menuIndex"));
        GameHost.Press(Keys.Enter);
        Assert.True(Field<bool>(screen, "_isSpoilerAllowed"));
        GameHost.Press(Keys.Right);
        Assert.Equal(1, Field<int>(screen, "_menuIndex"));
        // For each private field named _textX, the field _linesX holds that text broken into
        // lines; Substring(5) cuts off "_text". Joined with single spaces, the lines must give
        // back the text, and each line must measure between 1 and 1000 pixels wide in the game's
        // font.
        foreach (FieldInfo text in screenType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
        {
            if (text.Name.StartsWith("_text"))
            {
                string[] lines = Field<string[]>(screen, "_lines" + text.Name.Substring(5));
                Assert.Equal((string)text.GetValue(screen), string.Join(" ", lines));
                Assert.All(lines, line => Assert.InRange(CommonContentService.Fonts.Font.MeasureString(line).X, 1, 1000));
            }
        }
    }

    [Fact]
    public void ADisconnectedControllingPadPausesTheGameUntilItIsBack()
    {
        GameHost.Show(new AttractScreen());
        GameHost.Frames(FADE);
        // Start on pad Two makes Two the controlling player. Once the button is released, the pad
        // reads as disconnected, which brings up ConnectControllerScreen and pauses the game.
        GameHost.Press(Buttons.Start, PlayerIndex.Two);
        Assert.Equal(PlayerIndex.Two, Services.InputService.PlayerIndexes[0]);
        Assert.IsType<ConnectControllerScreen>(GameHost.Top);
        Assert.True(GameHost.Manager.IsPaused);
        // The button is held for a single frame, without the release frame Press adds, so the
        // check runs while pad Two reads as connected.
        GameHost.Do(() => Services.InputService.InputState.Press(Buttons.A, PlayerIndex.Two));
        GameHost.Frames(1);
        Assert.IsType<AttractScreen>(GameHost.Top);
        Assert.False(GameHost.Manager.IsPaused);

        // paused by the pause menu before the pad goes: still paused once it is back
        GameHost.Do(() => GameHost.Manager.IsPaused = true);
        GameHost.Frames(1);
        Assert.IsType<ConnectControllerScreen>(GameHost.Top);
        GameHost.Do(() => Services.InputService.InputState.Press(Buttons.A, PlayerIndex.Two));
        GameHost.Frames(1);
        Assert.IsType<AttractScreen>(GameHost.Top);
        // The game stays paused because the pause was set before the pad went away.
        Assert.True(GameHost.Manager.IsPaused);
    }
}
