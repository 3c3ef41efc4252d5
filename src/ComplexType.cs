using System.Collections.Generic;

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// Represents a fundamental data type that is part of an actor, spell, item, or effect.
    /// </summary>
    public abstract partial class ComplexType<T>
    {
        /// <summary>
        /// Is fired when the value has changed.
        /// </summary>
        public event ComplexTypeChangedHandler<T> Changed;

        /// <summary>
        /// The stored value before any modifier's Get. BaseValue reads this field directly, so it
        /// also skips ComplexStructValue's clamp.
        /// </summary>
        private T _value;

        /// <summary>
        /// The value which any modified value is compared relative to.
        /// </summary>
        public T BaseValue
        {
            get
            {
                return this._value;
            }
        }

        /// <summary>
        /// Subclasses override this to filter reads and writes. ApplyModifiedValue and the implicit
        /// conversion go through it, not the field.
        /// </summary>
        protected virtual T Value
        {
            get
            {
                return this._value;
            }
            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Special object container needed for the Changed event.
        /// </summary>
        private ComplexTypeChangedEventArgs<T> _complexTypeChangedEventArgs;

        /// <summary>
        /// A container of the effects that define the operations on this ComplexType.
        /// </summary>
        public List<ComplexTypeModifier<T>> Modifiers
        {
            get
            {
                return _modifiers;
            }
        }

        /// <summary>
        /// Gets the original instance of the object that owns this type. The object is most likely an Item, used
        /// to keep ItemEffect reference to its contained Item class.
        /// </summary>
        public readonly ITempOwner Owner;

        /// <summary>
        /// Order matters: Get runs in list order, each call on the previous result. Apply appends,
        /// so the newest modifier acts last.
        /// </summary>
        private readonly List<ComplexTypeModifier<T>> _modifiers = new List<ComplexTypeModifier<T>>();

        protected ComplexType(ITempOwner owner)
        {
            this.Owner = owner;
            // One args object is reused for every Changed event, so handlers must copy what they
            // need rather than keep the object.
            this._complexTypeChangedEventArgs = new ComplexTypeChangedEventArgs<T>();
        }

        protected ComplexType(ITempOwner owner, T value)
            : this(owner)
        {
            this._value = value;
        }

        /// <summary>
        /// The value as read: the stored value passed through each applied modifier's Get in turn.
        /// </summary>
        public static implicit operator T(ComplexType<T> complexType)
        {
            // Example: stored 10, then a modifier that doubles and one that adds 1, reads as 21. A
            // null complexType throws NullReferenceException.
            T value = complexType.Value;
            foreach (ComplexTypeModifier<T> modifier in complexType._modifiers)
            {
                value = modifier.Get(value);
            }
            return value;
        }

        /// <summary>
        /// The base returns null; ComplexBool overrides this to throw.
        /// </summary>
        public virtual MonsterFactoryService ApplyValue()
        {
            return null;
        }

        /// <summary>
        /// Passes the value through the Set of each modifier whose required tags are carried, stores it and
        /// fires Changed when the read value changes.
        /// </summary>
        protected void ApplyModifiedValue(T value, Tag[] tags, ComplexTypeModifier<T> effect, Spell spell)
        {
            // Each Set sees the stored value and the running value, so later modifiers work on the
            // results of earlier ones. Adding or removing a modifier during this loop makes the
            // List enumeration throw.
            foreach (ComplexTypeModifier<T> modifier in this._modifiers)
            {
                if (!modifier.AppliesTo(tags))
                {
                    continue;
                }
                // The effect overload wins over the spell one even when both are given;
                // ApplyValue(value, effect) passes both.
                if (effect != null)
                {
                    value = modifier.Set(this.Value, value, effect);
                }
                else if (spell != null)
                {
                    value = modifier.Set(this.Value, value, spell);
                }
                else
                {
                    value = modifier.Set(this.Value, value, tags);
                }
            }
            this.SetValue(value, spell);
        }

        /// <summary>
        /// Stores the value and fires Changed when the read value changes.
        /// </summary>
        protected void SetValue(T value, Spell spell)
        {
            // previous and current are read values, after modifiers. Changed fires only when what
            // callers see changes, so a change hidden by a forcing modifier fires nothing.
            T previous = this;
            this.Value = value;
            T current = this;
            if (this.Changed != null && !EqualityComparer<T>.Default.Equals(previous, current))
            {
                // spell is null for changes not made by a spell.
                this._complexTypeChangedEventArgs.Spell = spell;
                this._complexTypeChangedEventArgs.Value = current;
                this._complexTypeChangedEventArgs.Previous = previous;
                this.Changed(this, this._complexTypeChangedEventArgs);
            }
        }

        public abstract void ApplyValue(T value, params Tag[] tags);

        public abstract void ApplyValue(T value, ComplexTypeModifier<T> effect);

        public abstract void ApplyValue(T value, Spell spell);

        /// <summary>
        /// Will assign a value without respecting any modifiers. This is useful if this object is only being used
        /// to as a temporary object to hold a value at any point in time.
        /// </summary>
        /// <param name="value"></param>
        public abstract void UnmodifiedApplyValue(T value);

        /// <summary>
        /// Use to sset the value without prompting modify events.
        /// </summary>
        /// <param name="value"></param>
        public abstract void UnmodifiedSet(T value);
    }

    /// <summary>
    /// A struct value held within optional bounds. Out-of-range values are clamped on both write
    /// and read.
    /// </summary>
    public abstract class ComplexStructValue<T> : ComplexType<T> where T : struct
    {
        /// <summary>
        /// If the value is required to have a minimum value set, these will hold it.
        /// </summary>
        private readonly T? _minValue;

        /// <summary>
        /// Holds a ComplexInt32 that represents the min.
        /// </summary>
        private readonly ComplexType<T> _minComplexType;

        /// <summary>
        /// If the value is required to have a maximum value set, these will hold it.
        /// </summary>
        private readonly T? _maxValue;

        /// <summary>
        /// Holds a ComplexInt32 that represents the max.
        /// </summary>
        private readonly ComplexType<T> _maxComplexType;

        public ComplexStructValue(ITempOwner owner, T value)
            : base(owner, value)
        {

        }

        public ComplexStructValue(ITempOwner owner)
            : base(owner)
        {
        }

        public ComplexStructValue(ITempOwner owner, T value, T? minValue, ComplexType<T> minComplexType, T? maxValue, ComplexType<T> maxComplexType)
            : base(owner, value)
        {
            this._minValue = minValue;
            this._minComplexType = minComplexType;
            this._maxValue = maxValue;
            this._maxComplexType = maxComplexType;
        }

        /// <summary>
        /// The stored value, kept within the min and max.
        /// </summary>
        protected override T Value
        {
            get
            {
                // Clamped on read as well, because a ComplexType bound can move after the value
                // was stored.
                return this.Clamp(base.Value);
            }
            set
            {
                base.Value = this.Clamp(value);
            }
        }

        private T Clamp(T value)
        {
            // A ComplexType bound takes precedence over the fixed value. If both are null, that
            // side has no limit.
            T? min = this._minComplexType != null ? (T)this._minComplexType : this._minValue;
            T? max = this._maxComplexType != null ? (T)this._maxComplexType : this._maxValue;
            // Min is applied before max, so when min > max the result is max. Example: min 5, max
            // 3, value 1 gives 5, then 3.
            if (min.HasValue && Comparer<T>.Default.Compare(value, min.Value) < 0)
            {
                value = min.Value;
            }
            if (max.HasValue && Comparer<T>.Default.Compare(value, max.Value) > 0)
            {
                value = max.Value;
            }
            return value;
        }

        public override void ApplyValue(T value, params Tag[] tags)
        {
            this.ApplyModifiedValue(value, tags, null, null);
        }

        public override void ApplyValue(T value, ComplexTypeModifier<T> effect)
        {
            this.ApplyModifiedValue(value, effect.Tags, effect, effect.Spell);
        }

        public override void ApplyValue(T value, Spell spell)
        {
            this.ApplyModifiedValue(value, spell.Info.Tags, null, spell);
        }

        /// <summary>
        /// Skips the modifiers but still clamps and fires Changed. UnmodifiedSet also skips the
        /// event.
        /// </summary>
        public override void UnmodifiedApplyValue(T value)
        {
            this.SetValue(value, null);
        }

        public override void UnmodifiedSet(T value)
        {
            this.Value = value;
        }
    }
}
