namespace GARTAREN.Roguelike
{
    /// <summary>
    /// Base for spells that act on their caster. Subclasses narrow who may be targeted by
    /// overriding CanTargetSentient.
    /// </summary>
    public abstract class CoExistSpell : Spell
    {
        public CoExistSpell()
        {

        }

        public CoExistSpell(CoExistSpellInfo spellInfo)
            : base(spellInfo)
        {

        }

        public CoExistSpell(Sentient owner, CoExistSpellInfo spellInfo)
            : base(owner, spellInfo)
        {

        }

        /// <summary>
        /// A coexisting spell acts on its caster: it can target only if it can target the caster.
        /// </summary>
        protected override bool CanTarget_get()
        {
            return base.CanTarget_get() && this.CanTargetSentient(this.Caster);
        }

        /// <summary>
        /// By default any sentient is allowed; override this to refuse one.
        /// </summary>
        protected virtual bool CanTargetSentient(Sentient sentient)
        {
            return true;
        }
    }
}
