using System.Collections.Generic;

namespace GARTAREN.Roguelike
{
    public partial class ComplexTypeModifier
    {
        private readonly Spell _spell;
        private readonly Sentient _owner;
        private readonly Sentient _target;

        public Tag[] Tags;

        public Spell Spell
        {
            get
            {
                return this._spell;
            }
        }

        public Sentient Owner
        {
            get
            {
                return this._owner;
            }
        }

        public Sentient Target
        {
            get
            {
                return this._target;
            }
        }

        public List<Tag> RequiredTags
        {
            get
            {
                return this._requiredTags;
            }
        }

        public virtual void Apply()
        {
        }

        public virtual void Remove()
        {
        }

        public virtual void Update()
        {
        }
    }

    public class ComplexTypeModifier<T> : ComplexTypeModifier
    {
        public ComplexTypeModifier(Spell spell, Sentient owner, Sentient target, params Tag[] tags)
            : base(spell, owner, target, tags)
        {
        }

        public ComplexTypeModifier(Spell spell, Sentient owner, Sentient target, Tag[] requiredTags, params Tag[] tags)
            : base(spell, owner, target, requiredTags, tags)
        {
        }

        public virtual T Get(T term1)
        {
            return term1;
        }

        public virtual T Set(T term1, T term2, params Tag[] tags)
        {
            return term2;
        }

        /// <summary>
        /// Is called when any stat that a modifier is applied to is set.
        /// </summary>
        public virtual T Set(T term1, T term2, ComplexTypeModifier<T> effect)
        {
            return term2;
        }

        /// <summary>
        /// Is called when any stat that a modifier is applied to is set.
        /// </summary>
        public virtual T Set(T term1, T term2, Spell spell)
        {
            return term2;
        }

        public virtual T Add(T term1, T term2, params Tag[] tags)
        {
            return term2;
        }

        /// <summary>
        /// Is called when any stat that a modifier is applied to is added to.
        /// </summary>
        public virtual T Add(T term1, T term2, ComplexTypeModifier<T> effect)
        {
            return term2;
        }

        /// <summary>
        /// Is called when any stat that a modifier is applied to is added to.
        /// </summary>
        public virtual T Add(T term1, T term2, Spell spell)
        {
            return term2;
        }
    }
}
