/*
 * Boolean modifier that hands its spell, owner, target and tags to the base class. Its Apply and
 * Remove are empty, so it changes nothing itself.
 */
namespace GARTAREN.Roguelike
{
    public sealed class ModifierCanCast : ComplexTypeModifier<bool>
    {
        #region Constructor

        public ModifierCanCast(Spell spell, Sentient owner, Sentient target, params Tag[] tags)
            : base(spell, owner, target, tags)
        {
        }

        #endregion


        public sealed override void Apply()
        {
        }

        public override void Remove()
        {
        }
    }
}
