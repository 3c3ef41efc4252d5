/*
 * Full-screen prompt that asks for one player's controller to be reconnected and draws the message
 * in yellow at the screen center. It takes input and keeps running while the game is paused.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public partial class ConnectControllerScreen : Component
    {
        /// <summary>
        /// Zero-based: the message shows the value plus one, so 0 reads as player 1.
        /// </summary>
        public int PlayerIndex;

        #region Constructors
        public ConnectControllerScreen(int playerIndex)
        {
            DoesHandleInput = true;
            PlayerIndex = playerIndex;
            IgnorePause = true;
        }
        #endregion

        public override void DrawView()
        {
            DrawBackground();

            DrawConnectController();

            base.DrawView();
        }

        private void DrawBackground()
        {
        }

        private void DrawConnectController()
        {
            string text = "Please reconnect the controller for player " + (PlayerIndex + 1);
            SpriteFont font = CommonContentService.Fonts.Font;
            // Subtracting half the measured text size puts the middle of the string on the screen
            // center point.
            Vector2 position = new Vector2(Services.ScreenService.HorizontalCenter, Services.ScreenService.VerticalCenter) - font.MeasureString(text) / 2;
            SpriteBatch spriteBatch = ComponentManagerService.Instance.SpriteBatch;
            spriteBatch.Begin();
            spriteBatch.DrawString(font, text, position, CommonContentService.Colors.Yellow);
            spriteBatch.End();
        }
    }
}
