using GARTAREN.GamerServices.TeamProgression;
using GARTAREN.M;
using GARTAREN.X;
using GARTAREN.X.SimpleStringBuilder;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GARTAREN.Roguelike
{
    public sealed partial class BestiaryScreen : FadeScreen
    {
        private int _menuIndex;

        private bool _isSpoilerAllowed;

        private float _lineHeight;

        private float _top;

        private string _textSpoilerAlert_1;

        private string[] _linesSpoilerAlert_1;

        private string _textBeast_1;

        private string[] _linesBeast_1;

        private string _textBeast_2;

        private string[] _linesBeast_2;

        private string _textBeast_3;

        private string[] _linesBeast_3;

        private string _textBeast_4;

        private string[] _linesBeast_4;

        private string _textBeast_5;

        private string[] _linesBeast_5;

        private string _textBeast_6;

        private string[] _linesBeast_6;

        private string _textBeast_7;

        private string[] _linesBeast_7;

        private string _textBeast_8;

        private string[] _linesBeast_8;

        private string _textBeast_9;

        private string[] _linesBeast_9;

        private string _textBeast_10;

        private string[] _linesBeast_10;

        private string _textBeast_11;

        private string[] _linesBeast_11;

        private string _textBeast_12;

        private string[] _linesBeast_12;

        private string _textBeast_13;

        private string[] _linesBeast_13;

        private string _textBeast_14;

        private string[] _linesBeast_14;

        private string _textBeast_15;

        private string[] _linesBeast_15;

        private string _textBeast_16;

        private string[] _linesBeast_16;

        public override void DrawView()
        {
            if (this._isSpoilerAllowed)
            {
                this.DrawView_Spoilers();
            }
            else
            {
                this.DrawView_SpoilerAlert();
            }
            base.DrawView();
        }
    }
}
