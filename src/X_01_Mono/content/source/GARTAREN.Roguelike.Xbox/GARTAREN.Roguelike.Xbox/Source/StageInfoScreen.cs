using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GARTAREN.Roguelike
{
    public sealed partial class StageInfoScreen : FadeScreen
    {
        #region Variables

        private int _menuIndex;

        private bool _isSpoilerAllowed;

        private float _lineHeight;

        private float _top;

        private string _textSpoilerAlert_1;

        private string[] _linesSpoilerAlert_1;

        private string _textBoss_1;

        private string[] _linesBoss_1;

        private string _textHealing_1;

        private string[] _linesHealing_1;

        private string _textSpawning_1;

        private string[] _linesSpawning_1;
        #endregion

        #region Functions

        #region ViewFunctions
        public override void DrawView()
        {
            if (_isSpoilerAllowed)
            {
                DrawView_Spoilers();
            }
            else
            {
                DrawView_SpoilerAlert();
            }

            base.DrawView();
        }
        #endregion
        #endregion
    }
}
