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
    }
}
