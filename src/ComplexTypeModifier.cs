using System.Collections.Generic;

namespace GARTAREN.Roguelike
{
    public partial class ComplexTypeModifier
    {
        private readonly Spell _spell;
        private readonly Sentient _owner;
        private readonly Sentient _target;
        private readonly List<Tag> _requiredTags;

        public Tag[] Tags;

        /// <summary>
        /// With no required tags, the modifier acts on every change.
        /// </summary>
        public ComplexTypeModifier(Spell spell, Sentient owner, Sentient target, params Tag[] tags)
            : this(spell, owner, target, new Tag[0], tags)
        {
        }

        public ComplexTypeModifier(Spell spell, Sentient owner, Sentient target, Tag[] requiredTags, params Tag[] tags)
        {
            this._spell = spell;
            this._owner = owner;
            this._target = target;
            // Copied into a new list, so later changes to the caller's array do not reach it. A
            // null requiredTags throws.
            this._requiredTags = new List<Tag>(requiredTags);
            // The array is stored as given, not copied.
            this.Tags = tags;
        }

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

        /// <summary>
        /// Gets if a change carrying the tags is one this modifier acts on: each required tag is carried, itself
        /// or through a carried tag's Inherits.
        /// </summary>
        public bool AppliesTo(Tag[] tags)
        {
            // With an empty required list this returns true for any tags, null included. A null
            // tags array fails only when some tag is required.
            foreach (Tag requiredTag in this._requiredTags)
            {
                if (tags == null || !System.Array.Exists(tags, tag => Carries(tag, requiredTag)))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool Carries(Tag tag, Tag requiredTag)
        {
            // Follows Inherits recursively, so Inherits must be non-null and must not form a
            // cycle, or this never ends.
            return tag == requiredTag || tag.Inherits.Exists(inherited => Carries(inherited, requiredTag));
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

    /// <summary>
    /// Typed modifier: Get shapes reads and Set shapes writes. The defaults pass values through
    /// unchanged.
    /// </summary>
    public class ComplexTypeModifier<T> : ComplexTypeModifier
    {
        /// <summary>
        /// The property this modifier is applied to.
        /// </summary>
        protected ComplexType<T> _property;

        public ComplexType<T> Property
        {
            get
            {
                return this._property;
            }
            set
            {
                this._property = value;
            }
        }

        /// <summary>
        /// No spell, owner, target or tags. Property must be set before Apply or Remove.
        /// </summary>
        public ComplexTypeModifier()
            : base(null, null, null)
        {
        }

        public ComplexTypeModifier(Spell spell, Sentient owner, Sentient target, params Tag[] tags)
            : base(spell, owner, target, tags)
        {
        }

        public ComplexTypeModifier(Spell spell, Sentient owner, Sentient target, Tag[] requiredTags, params Tag[] tags)
            : base(spell, owner, target, requiredTags, tags)
        {
        }

        /// <summary>
        /// Applying twice adds two entries, so Get runs twice on each read. Remove takes out one
        /// entry only.
        /// </summary>
        public override void Apply()
        {
            this._property.Modifiers.Add(this);
        }

        public override void Remove()
        {
            this._property.Modifiers.Remove(this);
        }

        public virtual T Get(T term1)
        {
            return term1;
        }

        /// <summary>
        /// term1 is the stored value and term2 the incoming one. The result is passed on to the
        /// next modifier.
        /// </summary>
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
