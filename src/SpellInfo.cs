using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike
{
    public abstract partial class SpellInfo
    {
        /// <summary>
        /// The screen width that the text lying out was designed for.
        /// </summary>
        private const float SPELLINFOSCREENWIDTH = 672;

        /// <summary>
        /// The global cooldown that casting a spell which triggers it starts.
        /// </summary>
        private readonly TimeSpan _globalCooldown = TimeSpan.FromSeconds(1.5);

        //
        // Summary:
        //     Gets the friendly name of the action
        public abstract string FriendlyName { get; }
        //
        // Summary:
        //     Gets the description of the action
        public abstract string Description { get; }
        //
        // Summary:
        //     Gets the description of the buff and debuff that applies from the action
        public abstract string BuffDescription { get; }
        public string[][] Lines_Description1;
        public string[][] Lines_Description2;

        public Tag[] Tags;

        //
        // Summary:
        //     Gets if the player also needs to play the walk animation while performing this
        //     action on another player
        public bool WalkAnimationWhileCastAgainst;
        //
        // Summary:
        //     Gets the target type of the spell
        public abstract SpellTargetType TargetType { get; }

        //
        // Summary:
        //     Gets the time it takes to cast the spell
        public abstract float CastTimeInMilliseconds { get; }

        //
        // Summary:
        //     Gets the amount of time for cool down
        public abstract float CooldownInSeconds { get; }

        //
        // Summary:
        //     Gets the mana required to cast
        public abstract float ManaCost { get; }

        //
        // Summary:
        //     Gets the type of spells it can use this action on
        public abstract CanCastAgainst CanCastAgainst { get; }
        /// <summary>
        /// Unlike Description, this is settable and has no default value.
        /// </summary>
        public virtual string[] Description2 { get; set; }

        //
        // Summary:
        //     Gets the level of the action
        public virtual int Level
        {
            get
            {
                // Defaults to 1 for spells that do not override it.
                return 1;
            }
        }

        //
        // Summary:
        //     Gets the rank of the action
        public virtual int Rank
        {
            get
            {
                return 1;
            }
        }

        //
        // Summary:
        //     Gets the spell range
        public virtual int Range
        {
            // A default of 0 means no range unless a spell overrides it. Spell.Range exposes the
            // per-instance value.
            get
            {
                return 0;
            }
        }

        //
        // Summary:
        //     Gets the radius in tiles that the spell reaches
        public virtual int Radius
        {
            get
            {
                return 0;
            }
        }

        //
        // Summary:
        //     Gets the duration of the spell in the time specified by Duration Type
        public virtual float DurationInMilliseconds
        {
            // A default of 0, while ShouldUseDuration still defaults to true.
            get
            {
                return 0;
            }
        }

        public virtual bool ShouldUseDuration
        {
            get
            {
                return true;
            }
        }
        //
        // Summary:
        //     Gets the global cool down time that is used if the player starts casting a new
        //     spell before the GCD is used and set
        public virtual TimeSpan GlobalCooldown
        {
            get
            {
                // Returns the shared 1.5 second default. Override this to give a spell its own
                // global cooldown.
                return _globalCooldown;
            }
        }

        //
        // Summary:
        //     Gets if the spell coexist with other spell so that is doesn't trigger the player's
        //     current spell and other spells can be cast at the same time
        public virtual bool Coexist
        {
            get
            {
                // With false, Spell.Update_NA makes the spell the caster's CurrentSpell. With
                // true, it skips that and keeps updating alongside other spells.
                return false;
            }
        }

        //
        // Summary:
        //     Gets if the spell uses channeling, which allows the player to move while casting
        //     the spell
        public virtual bool IsChanneled
        {
            get
            {
                return false;
            }
        }

        //
        // Summary:
        //     Gets the type of knockback applied from the action
        public virtual KnockbackType KnockbackType
        {
            get
            {
                return KnockbackType.None;
            }
        }

        //
        // Summary:
        //     Gets the amount of time the force is applied
        public virtual TimeSpan KnockbackTime
        {
            get
            {
                return TimeSpan.Zero;
            }
        }

        //
        // Summary:
        //     Gets the distance of the force applied
        public virtual float KnockbackDistance
        {
            get
            {
                return 0;
            }
        }

        //
        // Summary:
        //     Gets if the spell can be cast while the player is translating
        public virtual bool CanCastWhileTranslating
        {
            get
            {
                return false;
            }
        }

        //
        // Summary:
        //     Gets if the spell can be cast while the player is dead
        public virtual bool CanCastWhileDead
        {
            get
            {
                return false;
            }
        }

        //
        // Summary:
        //     Gets if the spell can be cast while the player's cooldown unit is greater than
        //     zero
        public virtual bool CanCastWhileGCD
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Defaults to true, so a spell starts the global cooldown unless it overrides this.
        /// </summary>
        public virtual bool DoesTriggerGCD
        {
            get
            {
                return true;
            }
        }

        //
        // Summary:
        //     Gets if the spell should be removed on death
        public virtual bool ClearOnDeath
        {
            get
            {
                return true;
            }
        }

        //
        // Summary:
        //     Gets the behavior for if the spell if it is cast more than once
        public virtual DuplicateSpellBehavior DuplicateSpellBehavior
        {
            get
            {
                // By default, casting a spell again does not remove or block the earlier one.
                return DuplicateSpellBehavior.AllowDuplicates;
            }
        }

        //
        // Summary:
        //     Gets the icon that represents to graphically to the player
        public virtual Texture2D Icon
        {
            get
            {
                // Defaults to null. Anything that draws the icon must handle a spell without one.
                return null;
            }
        }

        //
        // Summary:
        //     Gets the type of dispel that this this will remove if this spell is a buff, or
        //     what school of spells a dispel will effect
        public virtual DispellTypes DispellType
        {
            get
            {
                return DispellTypes.None;
            }
        }

        /// <summary>
        /// Every sound defaults to null. Spell checks each sound instance for null before stopping
        /// it, so a spell with no sound still completes normally.
        /// </summary>
        public virtual SoundEffect SoundCannotCast
        {
            get
            {
                return null;
            }
        }

        public virtual SoundEffect SoundTargeting
        {
            get
            {
                return null;
            }
        }

        public virtual SoundEffect SoundCasting
        {
            get
            {
                return null;
            }
        }

        public virtual SoundEffect SoundCasted
        {
            get
            {
                return null;
            }
        }

        public virtual SoundEffect SoundChanneling
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// True if this spell can have its cast slowed, e.g. Water Ball (for casting set (true)).
        /// </summary>
        public virtual bool CanCastBeSlowed
        {
            get
            {
                // Defaults to true; a spell opts out by overriding this.
                return true;
            }
        }

        /// <summary>
        /// Defaults to null, so a spell that does not override this cannot be created with an
        /// explicit target through this overload.
        /// </summary>
        public virtual Spell CreateSpell(Sentient owner, Sentient target, float value)
        {
            return null;
        }

        /// <summary>
        /// This overload is abstract, so every spell must be creatable from an owner and a value.
        /// </summary>
        public abstract Spell CreateSpell(Sentient owner, float value);

        public virtual void BuildPool()
        {
        }
    }
}
