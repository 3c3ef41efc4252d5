/*
 * Walks the trial and full-game menus with simulated key presses through GameHost, waiting FADE
 * frames for screens to fade. In trial mode, a locked stage leads through the trial screen to the
 * buy screen and back without leaving trial. With Guide.IsTrialMode set false, every stage, the
 * sandbox included, opens its game type screen. Guide.IsTrialMode is shared, so the second test
 * sets it back to true even when it fails.
 */
using System.Reflection;
using GARTAREN.Roguelike;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

public class TrialTests
{
    // Frames until a screen's fade in (0.5 s) or fade out (0.35 s) is over.
    private const int FADE = 32;

    // Presses the key the times, letting it go between the presses.
    private static void Press(Keys key, int times)
    {
        for (int i = 0; i < times; i++)
        {
            GameHost.Press(key);
            GameHost.Frames(1);
        }
    }

    private static void ShowStageSelectAndChoose(int right, bool sandbox)
    {
        GameHost.Show(new StageSelectScreen());
        // Player one is the index the marketplace is expected to be shown to.
        GameHost.Do(() => Services.InputService.PlayerIndexes[0] = PlayerIndex.One);
        GameHost.Frames(FADE);
        Press(Keys.Left, 7);
        Press(Keys.Right, right);
        Press(Keys.Down, sandbox ? 1 : 0);
        GameHost.Press(Keys.Enter);
    }

    // Opens the pause screen over a paused game and selects its third entry.
    private static void PauseAndSelectThirdEntry()
    {
        GameHost.Show(new TrialModePauseScreen());
        GameHost.Do(() => GameHost.Manager.IsPaused = true);
        Press(Keys.Down, 2);
        GameHost.Press(Keys.Enter);
    }

    [Fact]
    public void InTrialALockedStageLeadsToBuyingWhichReturnsStillInTrial()
    {
        Assert.True(BuyGameService.Instance.IsTrialMode);
        ShowStageSelectAndChoose(1, false);
        Assert.IsType<TrialModeScreen>(GameHost.Top);
        GameHost.Frames(FADE);
        GameHost.Press(Keys.Enter);
        GameHost.Frames(FADE);
        Assert.IsType<BuyGameScreen>(GameHost.Top);
        // Two fades later only the stage select remains, the marketplace has been shown to player
        // one, and the game is still a trial.
        GameHost.Frames(2 * FADE);
        Assert.IsType<StageSelectScreen>(Assert.Single(GameHost.Manager.Components));
        Assert.Equal(PlayerIndex.One, Guide.MarketplaceShownTo);
        Assert.True(BuyGameService.Instance.IsTrialMode);

        PauseAndSelectThirdEntry();
        // In trial mode the pause screen's third entry opens the buy screen, and the main menu
        // shows a visible buy button.
        Assert.IsType<BuyGameScreen>(GameHost.Top);
        Assert.Contains(new MainMenu2Screen().Components, component => component is BuyGameButton && ((Button)component).IsVisible);
    }

    [Fact]
    public void BoughtBuyGameIsGoneAndEveryStageStarts()
    {
        Guide.IsTrialMode = false;
        try
        {
            Assert.DoesNotContain(new MainMenu2Screen().Components, component => component is BuyGameButton && ((Button)component).IsVisible);
            PauseAndSelectThirdEntry(); // Resume, Quit, and round to Resume again
            Assert.Empty(GameHost.Manager.Components);
            Assert.False(GameHost.Manager.IsPaused);
            for (int stage = 0; stage <= 7; stage++)
            {
                // Stages 0 to 6 take that many Rights, and stage 7 takes no Rights and one Down
                // for the sandbox. The private _stage field must equal the loop index.
                ShowStageSelectAndChoose(stage % 7, stage == 7);
                GameHost.Frames(FADE);
                GameTypeScreen gameTypeScreen = Assert.IsType<GameTypeScreen>(GameHost.Top);
                Assert.Equal(stage, typeof(GameTypeScreen).GetField("_stage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gameTypeScreen));
            }
        }
        finally
        {
            Guide.IsTrialMode = true;
        }
    }
}
