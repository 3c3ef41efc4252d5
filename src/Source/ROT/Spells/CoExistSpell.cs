namespace GARTAREN.Roguelike
{
    public abstract class CoExistSpell : Spell
    {
        public CoExistSpell(CoExistSpellInfo spellInfo)
            : base(spellInfo)
        {

        }

        public CoExistSpell(Sentient owner, CoExistSpellInfo spellInfo)
            : base(owner, spellInfo)
        {

        }
    }
}
