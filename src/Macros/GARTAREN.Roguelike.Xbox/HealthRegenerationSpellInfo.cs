using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GARTAREN.Roguelike
{
    public sealed class HealthRegenerationSpellInfo : CoExistSpellInfo
    {
        private sealed class HealthRegenerationSpell : CoExistSpell
        {
            protected override void OnCast()
            {
                Caster.CastSpellAgainst(this);
                base.OnCast();
            }
        }
    }
}
