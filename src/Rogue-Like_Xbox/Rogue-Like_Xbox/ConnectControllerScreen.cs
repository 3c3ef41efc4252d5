using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public partial class ConnectControllerScreen : Component
    {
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
    }
}
