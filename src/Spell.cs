/*
 * Carries a spell instance through its life cycle: SpellState names the stage, and private
 * handlers move it on by setting the next state and calling Update again in the same call, or end
 * it. From NA, a spell that can target is initialized and moves to targeting, taking the caster's
 * current-spell slot unless its info marks it as coexisting; auto targeting then leads to found
 * targets and casting, or to completion with no target. Most completion handlers queue an idle or
 * battle idle animation to suit the caster's combat state, set Removed and call OnComplete, which
 * stops and disposes every sound the spell holds.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    public abstract partial class Spell : ITempOwner
    {
        private const int NOTSET = -1;

        private Sentient _caster;

        private readonly SpellInfo _info;

        private float _inputValue;

        /// <summary>
        /// Cleared as soon as targets are found.
        /// </summary>
        public Tile MovingToTile;

        private Buttons _button;

        /// <summary>
        /// Static, so shared by every spell.
        /// </summary>
        private static ushort[] _wireframeIndices;
        private static ushort[] _solidIndices;

        public Tile _targetTile;

        /// <summary>
        /// Each is stopped, disposed and set to null in OnComplete; the targeting sound is released
        /// earlier, once targets are found.
        /// </summary>
        private SoundEffectInstance _soundCannotCast;
        private SoundEffectInstance _soundTargeting;
        private SoundEffectInstance _soundCasting;
        private SoundEffectInstance _soundCasted;
        private SoundEffectInstance _soundChanneling;

        private int _moveCount;

        private bool _haveSetWireframeVertexBuffer;

        public Sentient Caster
        {
            get
            {
                return this._caster;
            }
            set
            {
                this._caster = value;
            }
        }

        public SpellInfo Info
        {
            get
            {
                return this._info;
            }
        }

        /// <summary>
        /// Gets or sets the value that is input from the keyboard or controller.
        /// </summary>
        public float InputValue
        {
            get
            {
                return this._inputValue;
            }
            set
            {
                this._inputValue = value;
            }
        }

        /// <summary>
        /// Gets the casting distance
        /// </summary>
        public ComplexInt32 Range
        {
            get
            {
                return this._range;
            }
        }

        /// <summary>
        /// Gets the size of the range
        /// </summary>
        public ComplexInt32 Radius
        {
            get
            {
                return this._radius;
            }
        }

        /// <summary>
        /// Gets the time that the spell will take to cast
        /// </summary>
        public ComplexSingle MillisecondsToCast
        {
            get
            {
                return this._millisecondsToCast;
            }
        }

        /// <summary>
        /// Gets the cool down time before the spell can be cast again
        /// </summary>
        public ComplexSingle Cooldown
        {
            get
            {
                return this._cooldown;
            }
        }

        /// <summary>
        /// Gets the time that the spell will last
        /// </summary>
        public ComplexSingle Duration
        {
            get
            {
                return this._duration;
            }
        }

        /// <summary>
        /// Gets the mana cost
        /// </summary>
        public ComplexSingle ManaCost
        {
            get
            {
                return this._manaCost;
            }
        }

        /// <summary>
        /// Gets the time left until the spell has been cast
        /// </summary>
        public float TimeLeftUntilCastIsCompleteInMilliseconds { get { return this._castStartTime.HasValue ? Math.Max(0f, this.MillisecondsToCast - (float)(GameTimeService.Instance.GameTime.TotalGameTime - this._castStartTime.Value).TotalMilliseconds) : this.MillisecondsToCast; } }

        /// <summary>
        /// Gets the time expired since the spell has been cast
        /// </summary>
        public float TimeSinceCastCompletedInMilliseconds { get { return this._castCompletedTime.HasValue ? (float)(GameTimeService.Instance.GameTime.TotalGameTime - this._castCompletedTime.Value).TotalMilliseconds : 0f; } }

        /// <summary>
        /// Gets the current state of the spell
        /// </summary>
        public SpellLifeCycle SpellState
        {
            get
            {
                return this._spellState;
            }
            // Private setter: only this class moves the spell between stages.
            private set
            {
                this._spellState = value;
            }
        }

        public ComplexBool CanTarget
        {
            get
            {
                return this._canTarget;
            }
        }

        public ComplexBool CanCast
        {
            get
            {
                return this._canCast;
            }
        }

        /// <summary>
        /// See Update
        /// </summary>
        protected virtual void OnReset()
        {
        }

        /// <summary>
        /// Called when not targeting, finding targets, casting, canceling, removing.
        /// </summary>
        protected virtual void OnUpdate()
        {
        }

        /// <summary>
        /// Entry step: a spell that can target is initialized and moved to IsTargeting; one that
        /// cannot is marked IsComplete_CannotTarget and updated again at once.
        /// </summary>
        private void Update_NA()
        {
            if (this.CanTarget)
            {
                this.Initialize();
                this.SpellState = SpellLifeCycle.IsTargeting;
                if (this.Info.Coexist)
                {
                    // Coexisting spells keep updating in the same call and never take the caster's
                    // current-spell slot, so they run beside it.
                    this.ContinueUpdatingCoexist();
                    return;
                }
                // Otherwise the spell takes the caster's current-spell slot, replacing whatever
                // held it, and waits for the next update.
                this.SetCasterCurrentSpell();
                return;
            }
            this.SpellState = SpellLifeCycle.IsComplete_CannotTarget;
            this.Update();
        }

        /// <summary>
        /// Called when targeting for spell targets.
        /// </summary>
        protected virtual void OnUpdate_IsTargeting()
        {
        }

        private void Update_HasFoundTargets()
        {
            this.MovingToTile = null;
            // The targeting sound stops whether or not the cast can go ahead.
            if (this._soundTargeting != null)
            {
                this._soundTargeting.Stop();
                this._soundTargeting.Dispose();
                this._soundTargeting = null;
            }
            if (this.CanCast)
            {
                this.SpellState = SpellLifeCycle.IsCasting;
            }
            else
            {
                this.SpellState = SpellLifeCycle.IsComplete_CannotCast;
                // The caster's current spell is released here, so Update_IsComplete_CannotCast
                // does not release it again.
                this.RemoveCasterCurrentSpell();
            }
            this.Update();
        }

        /// <summary>
        /// Called when spell is casting.
        /// </summary>
        protected virtual void OnUpdate_IsCasting()
        {
        }

        /// <summary>
        /// Called when the spell is actively adding mana or health, or otherwise effecting the player.
        /// </summary>
        protected virtual void OnChanneling()
        {
        }

        /// <summary>
        /// Unlike the other completion handlers, it releases no current spell and queues no idle
        /// animation.
        /// </summary>
        private void Update_IsComplete_CannotTarget()
        {
            this.SpellState = SpellLifeCycle.Removed;
            this.OnComplete();
        }

        private void Update_IsComplete_NoTargetAvailable()
        {
            // Released first, so the caster no longer counts this spell as current.
            this.RemoveCasterCurrentSpell();
            // Battle_Idle while in combat, Idle otherwise; every completion handler below makes
            // the same choice.
            if (this.Caster.IsInCombat)
            {
                this.QueueCasterAnimation(CharacterAnimations.Battle_Idle);
            }
            else
            {
                this.QueueCasterAnimation(CharacterAnimations.Idle);
            }
            this.SpellState = SpellLifeCycle.Removed;
            this.OnComplete();
        }

        private void Update_IsComplete_CannotCast()
        {
            if (this.Caster.IsInCombat)
            {
                this.QueueCasterAnimation(CharacterAnimations.Battle_Idle);
            }
            else
            {
                this.QueueCasterAnimation(CharacterAnimations.Idle);
            }
            this.SpellState = SpellLifeCycle.Removed;
            this.OnComplete();
        }

        private void Update_IsComplete_WasCanceled()
        {
            if (this.Caster.IsInCombat)
            {
                this.QueueCasterAnimation(CharacterAnimations.Battle_Idle);
            }
            else
            {
                this.QueueCasterAnimation(CharacterAnimations.Idle);
            }
            this.SpellState = SpellLifeCycle.Removed;
            this.OnComplete();
        }

        private void Update_IsComplete_Dead()
        {
            if (this.Caster.IsInCombat)
            {
                this.QueueCasterAnimation(CharacterAnimations.Battle_Idle);
            }
            else
            {
                this.QueueCasterAnimation(CharacterAnimations.Idle);
            }
            this.SpellState = SpellLifeCycle.Removed;
            this.OnComplete();
        }

        private void Update_IsComplete_DurationReached()
        {
            if (this.Caster.IsInCombat)
            {
                this.QueueCasterAnimation(CharacterAnimations.Battle_Idle);
            }
            else
            {
                this.QueueCasterAnimation(CharacterAnimations.Idle);
            }
            // Remove runs Uninitialize, OnComplete and OnRemove; the OnComplete call after it
            // finds the sounds already null.
            this.Remove();
            this.SpellState = SpellLifeCycle.Removed;
            this.OnComplete();
        }

        private void Update_IsComplete_Duplicate_IgnoreNewSpell()
        {
            if (this.Caster.IsInCombat)
            {
                this.QueueCasterAnimation(CharacterAnimations.Battle_Idle);
            }
            else
            {
                this.QueueCasterAnimation(CharacterAnimations.Idle);
            }
            this.SpellState = SpellLifeCycle.Removed;
            this.OnComplete();
        }

        private void Update_IsComplete_Duplicate_RemovePreviousSpell()
        {
            if (this.Caster.IsInCombat)
            {
                this.QueueCasterAnimation(CharacterAnimations.Battle_Idle);
            }
            else
            {
                this.QueueCasterAnimation(CharacterAnimations.Idle);
            }
            this.SpellState = SpellLifeCycle.Removed;
            this.OnComplete();
        }

        private void OnComplete()
        {
            // Each sound is stopped before disposal and then nulled, so calling OnComplete twice
            // does nothing the second time.
            if (this._soundCannotCast != null)
            {
                this._soundCannotCast.Stop();
                this._soundCannotCast.Dispose();
                this._soundCannotCast = null;
            }
            if (this._soundTargeting != null)
            {
                this._soundTargeting.Stop();
                this._soundTargeting.Dispose();
                this._soundTargeting = null;
            }
            if (this._soundCasting != null)
            {
                this._soundCasting.Stop();
                this._soundCasting.Dispose();
                this._soundCasting = null;
            }
            if (this._soundCasted != null)
            {
                this._soundCasted.Stop();
                this._soundCasted.Dispose();
                this._soundCasted = null;
            }
            if (this._soundChanneling != null)
            {
                this._soundChanneling.Stop();
                this._soundChanneling.Dispose();
                this._soundChanneling = null;
            }
        }

        /// <summary>
        /// Start finding auto target.
        /// </summary>
        protected void FindTarget_Auto()
        {
            // Success leads to HasFoundTargets and failure to IsComplete_NoTargetAvailable, then
            // Update runs at once so the next stage follows in the same call.
            if (this.OnFindTarget_Auto())
            {
                this.SpellState = SpellLifeCycle.HasFoundTargets;
            }
            else
            {
                this.SpellState = SpellLifeCycle.IsComplete_NoTargetAvailable;
            }
            this.Update();
        }

        /// <summary>
        /// Should find a target, and if none are found should return false to signal end of spell.
        /// </summary>
        /// <returns></returns>
        protected virtual bool OnFindTarget_Auto()
        {
            // Any spell that reaches auto targeting must override this; the base throws
            // InvalidOperationException.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Optional. Is called just before spell begins to take effect.
        /// </summary>
        protected virtual void OnCast()
        {
        }

        private void SetCasterCurrentSpell()
        {
            // Overwrites any current spell the caster had.
            this.Caster.CurrentSpell = this;
        }

        private void RemoveCasterCurrentSpell()
        {
            // Cleared only while this spell still holds the slot, so a newer spell that took it is
            // left alone.
            if (this.Caster.CurrentSpell == this)
            {
                this.Caster.CurrentSpell = null;
            }
        }

        public void Remove()
        {
            // Uninitialize first, then the sounds, then the OnRemove hook for subclasses.
            this.Uninitialize();
            this.OnComplete();
            this.OnRemove();
        }

        protected virtual void OnRemove()
        {
        }

        private void ContinueUpdatingCoexist()
        {
            // Rechecks Coexist, so only coexisting spells update again here.
            if (this.Info.Coexist)
            {
                this.Update();
            }
        }

        /// <summary>
        /// Called when the targets begin to interact with other spells
        /// </summary>
        /// <param name="otherSpell"></param>
        public virtual void StartInteractingWithOtherSpell(Spell otherSpell)
        {
        }

        public virtual void StopInteractingWithOtherSpell(Spell otherSpell)
        {
        }

        public virtual void DrawView()
        {
        }

        public virtual void DrawViewPost()
        {
        }

        /// <summary>
        /// Called first by Remove; subclasses release their own resources here.
        /// </summary>
        public virtual void Uninitialize()
        {
        }
    }
}
