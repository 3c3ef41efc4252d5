using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace GARTAREN.Roguelike
{
    public abstract partial class Spell
    {
        private SpellLifeCycle _spellState;

        private readonly ComplexInt32 _range;
        private readonly ComplexInt32 _radius;
        private readonly ComplexSingle _millisecondsToCast;
        private readonly ComplexSingle _cooldown;
        private readonly ComplexSingle _duration;
        private readonly ComplexSingle _manaCost;
        private readonly ComplexBool _canTarget;
        private readonly ComplexBool _canCast;

        /// <summary>
        /// Game time at which the cast began, and at which it completed (null until then).
        /// </summary>
        private TimeSpan? _castStartTime;
        private TimeSpan? _castCompletedTime;

        protected TimeSpan _lastProc;
        protected TimeSpan _lastDamageTime;
        protected TimeSpan _rotationTime;
        protected TimeSpan[] _timeSpans;
        protected int _casterOrientation;

        /// <summary>
        /// For the spells that declare no constructor; they get no SpellInfo.
        /// </summary>
        public Spell()
        {
            this._range = new ComplexInt32(this);
            this._radius = new ComplexInt32(this);
            this._millisecondsToCast = new ComplexSingle(this);
            this._cooldown = new ComplexSingle(this);
            this._duration = new ComplexSingle(this);
            this._manaCost = new ComplexSingle(this);
            this._canTarget = new ComplexBool(this);
            this._canCast = new ComplexBool(this);
        }

        /// <summary>
        /// A spell with no caster yet (pooled): Reset gives it one.
        /// </summary>
        public Spell(SpellInfo logicalSpellInfo)
            : this()
        {
            // _info must be set before StartFromInfo, which reads Info.
            this._info = logicalSpellInfo;
            this.StartFromInfo();
        }

        public Spell(Sentient owner, SpellInfo logicalSpellInfo)
            : this(logicalSpellInfo)
        {
            // The caster is set after StartFromInfo, because StartFromInfo reads only Info.
            this._caster = owner;
        }

        /// <summary>
        /// Makes the spell ready to be cast again, by the given owner.
        /// </summary>
        public void Reset(Sentient owner)
        {
            // The order matters. First the new owner is set. The state goes back to NA so the next
            // Update starts over. The cast times are cleared so Update_IsCasting restarts the
            // clock and sound. The info values are reloaded. OnReset runs last so it sees the
            // reset state.
            this._caster = owner;
            this.SpellState = SpellLifeCycle.NA;
            this._castStartTime = null;
            this._castCompletedTime = null;
            this.StartFromInfo();
            this.OnReset();
        }

        private void StartFromInfo()
        {
            // The units differ by value. Cast time and duration are in milliseconds and cooldown
            // is in seconds, so a 2 second cooldown is stored as 2 and a 30.1 second duration as
            // 30100.
            this._range.UnmodifiedSet(this.Info.Range);
            this._radius.UnmodifiedSet(this.Info.Radius);
            this._millisecondsToCast.UnmodifiedSet(this.Info.CastTimeInMilliseconds);
            this._cooldown.UnmodifiedSet(this.Info.CooldownInSeconds);
            this._duration.UnmodifiedSet(this.Info.DurationInMilliseconds);
            this._manaCost.UnmodifiedSet(this.Info.ManaCost);
        }

        /// <summary>
        /// Starts targeting: plays the targeting sound.
        /// </summary>
        private void Initialize()
        {
            this._soundTargeting = this.PlaySound(this.Info.SoundTargeting);
        }

        /// <summary>
        /// Runs one step of the spell's life each frame (see SpellLifeCycle).
        /// </summary>
        public void Update()
        {
            // Handlers that change the state call Update again, so several steps can run in one
            // frame. A state with no case here, such as Removed, does nothing.
            switch (this.SpellState)
            {
                case SpellLifeCycle.NA:
                    this.Update_Start();
                    break;
                case SpellLifeCycle.IsTargeting:
                    this.Update_IsTargeting();
                    break;
                case SpellLifeCycle.HasFoundTargets:
                    // Castability is refreshed before the handler so it reflects this frame.
                    this._canCast.UnmodifiedSet(this.CanCast_get());
                    this.Update_HasFoundTargets();
                    break;
                case SpellLifeCycle.IsCasting:
                    this.Update_IsCasting();
                    break;
                case SpellLifeCycle.HasCast:
                    this.Update_HasCast();
                    break;
                case SpellLifeCycle.IsComplete_CannotTarget:
                    this.Update_IsComplete_CannotTarget();
                    break;
                case SpellLifeCycle.IsComplete_NoTargetAvailable:
                    this.Update_IsComplete_NoTargetAvailable();
                    break;
                case SpellLifeCycle.IsComplete_CannotCast:
                    this.Update_IsComplete_CannotCast();
                    // The cannot-cast sound plays after the handler, on every Update that finds
                    // this state.
                    this._soundCannotCast = this.PlaySound(this.Info.SoundCannotCast);
                    break;
                case SpellLifeCycle.IsComplete_WasCanceled:
                    // The cancel, death, duration and remove-previous completions take the spell
                    // off the caster before their handler runs. The ignore-new and cannot-target
                    // completions do not.
                    this.RemoveCasterCurrentSpell();
                    this.Update_IsComplete_WasCanceled();
                    break;
                case SpellLifeCycle.IsComplete_Dead:
                    this.RemoveCasterCurrentSpell();
                    this.Update_IsComplete_Dead();
                    break;
                case SpellLifeCycle.IsComplete_DurationReached:
                    this.RemoveCasterCurrentSpell();
                    this.Update_IsComplete_DurationReached();
                    break;
                case SpellLifeCycle.IsComplete_Duplicate_IgnoreNewSpell:
                    this.Update_IsComplete_Duplicate_IgnoreNewSpell();
                    break;
                case SpellLifeCycle.IsComplete_Duplicate_RemovePreviousSpell:
                    this.RemoveCasterCurrentSpell();
                    this.Update_IsComplete_Duplicate_RemovePreviousSpell();
                    break;
            }
        }

        /// <summary>
        /// Checks whether the spell can target; a spell the caster already has is handled by
        /// DuplicateSpellBehavior, and a new spell that is not Coexist cancels the caster's current one
        /// if it can be cast (else it leaves the current one alone).
        /// </summary>
        private void Update_Start()
        {
            this._canTarget.UnmodifiedSet(this.CanTarget_get());
            if (this.CanTarget)
            {
                // A duplicate is only looked for when the spell can target.
                Spell previousSpell = this.Caster.GetDuplicateSpell(this);
                if (previousSpell != null && this.Info.DuplicateSpellBehavior == DuplicateSpellBehavior.IgnoreNewSpell)
                {
                    this.SpellState = SpellLifeCycle.IsComplete_Duplicate_IgnoreNewSpell;
                    // Update runs now so the completion is handled in this same frame.
                    this.Update();
                    return;
                }
                if (previousSpell != null && this.Info.DuplicateSpellBehavior == DuplicateSpellBehavior.RemovePreviousSpell)
                {
                    // The previous spell ends, and this new spell goes on through the checks
                    // below.
                    previousSpell.End(SpellLifeCycle.IsComplete_Duplicate_RemovePreviousSpell);
                }
                // A Coexist spell never touches the caster's current spell. Any other new spell
                // first checks castability: if it cannot cast, it ends as CannotCast and the
                // current spell keeps running.
                if (!this.Info.Coexist && this.Caster.CurrentSpell != null && this.Caster.CurrentSpell != this)
                {
                    if (!this.CanCast_get())
                    {
                        this.SpellState = SpellLifeCycle.IsComplete_CannotCast;
                        this.Update();
                        return;
                    }
                    this.Caster.CurrentSpell.End(SpellLifeCycle.IsComplete_WasCanceled);
                }
            }
            // This runs whether or not targeting was allowed.
            this.Update_NA();
        }

        /// <summary>
        /// A spell that looks for its own targets calls FindTarget_Auto from OnUpdate_IsTargeting;
        /// any other has found them.
        /// </summary>
        private void Update_IsTargeting()
        {
            this.OnUpdate_IsTargeting();
            // If OnUpdate_IsTargeting left the state unchanged, the targets count as found and the
            // spell moves on in this same frame.
            if (this.SpellState == SpellLifeCycle.IsTargeting)
            {
                this.SpellState = SpellLifeCycle.HasFoundTargets;
                this.Update();
            }
        }

        /// <summary>
        /// Counts down the cast time, then spends the mana, starts the cooldown and casts. A spell that is
        /// not channeled then frees its caster, who keeps it until its duration is reached.
        /// </summary>
        private void Update_IsCasting()
        {
            TimeSpan totalGameTime = GameTimeService.Instance.GameTime.TotalGameTime;
            // Only the first casting frame records the start time, plays the casting sound and
            // starts the global cooldown. For example, a start at 10 s with a 1.5 s global
            // cooldown ends the GCD at 11.5 s.
            if (this._castStartTime == null)
            {
                this._castStartTime = totalGameTime;
                this._soundCasting = this.PlaySound(this.Info.SoundCasting);
                if (this.Info.DoesTriggerGCD)
                {
                    this.Caster.GlobalCooldownEndTime = totalGameTime + this.Info.GlobalCooldown;
                }
            }
            this.OnUpdate_IsCasting();
            // Returning here keeps the state at IsCasting until the cast time runs out.
            if (this.TimeLeftUntilCastIsCompleteInMilliseconds > 0f)
            {
                return;
            }
            if (this._soundCasting != null)
            {
                this._soundCasting.Stop();
                this._soundCasting.Dispose();
                this._soundCasting = null;
            }
            // Mana is spent only when the cast completes, so a spell ended mid-cast costs nothing.
            // For example, 50 mana with a cost of 20 leaves 30.
            this.Caster.Mana.ApplyValue(this.Caster.Mana - this.ManaCost, this);
            this.Caster.StartCooldown(this.Info, this.Cooldown);
            // The completion time is recorded before entering HasCast, so
            // TimeSinceCastCompletedInMilliseconds counts from this point.
            this._castCompletedTime = totalGameTime;
            // The state is set before OnCast, so OnCast runs in HasCast and can change the state
            // itself.
            this.SpellState = SpellLifeCycle.HasCast;
            this.OnCast();
            this._soundCasted = this.PlaySound(this.Info.SoundCasted);
            if (this.Info.IsChanneled)
            {
                this._soundChanneling = this.PlaySound(this.Info.SoundChanneling);
            }
            else if (this.Caster.CurrentSpell == this)
            {
                // The spell goes to CastSpellAgainst only while the caster still holds it as its
                // current spell.
                this.Caster.CastSpellAgainst(this);
            }
        }

        /// <summary>
        /// The spell acts (channels) until its duration is reached; one that does not use a duration acts once.
        /// </summary>
        private void Update_HasCast()
        {
            this.OnUpdate();
            if (this.Info.IsChanneled)
            {
                this.OnChanneling();
            }
            // A spell with ShouldUseDuration false completes after its first HasCast update.
            // Otherwise it runs until the elapsed milliseconds reach Duration, for example 30100
            // ms.
            if (!this.Info.ShouldUseDuration || this.TimeSinceCastCompletedInMilliseconds >= this.Duration)
            {
                this.SpellState = SpellLifeCycle.IsComplete_DurationReached;
                this.Update();
            }
        }

        /// <summary>
        /// Ends a running spell before its time (canceled, its sentient died, or replaced by a duplicate).
        /// </summary>
        internal void End(SpellLifeCycle completeState)
        {
            // Ending a spell that is already removed does nothing, so End can be called more than
            // once.
            if (this.SpellState == SpellLifeCycle.Removed)
            {
                return;
            }
            // Remove runs first, then the completion state is set and handled at once through
            // Update.
            this.Remove();
            this.SpellState = completeState;
            this.Update();
        }

        /// <summary>
        /// Whether the caster can begin the spell: alive (unless CanCastWhileDead), able to cast and
        /// neither incapacitated nor stunned.
        /// </summary>
        protected virtual bool CanTarget_get()
        {
            // This runs when the spell starts. CanCast_get is checked separately, once the targets
            // are found.
            return (this.Info.CanCastWhileDead || !this.Caster.IsDead) && this.Caster.CanCast
                && !this.Caster.IsIncapacitated && !this.Caster.IsStunned;
        }

        /// <summary>
        /// Whether the caster can cast the spell now: able to cast, not on cooldown, enough mana,
        /// not silenced or stunned, not translating and not in the global cooldown (unless the info allows these).
        /// </summary>
        protected virtual bool CanCast_get()
        {
            return this.Caster.CanCast && !this.Caster.IsOnCooldown(this.Info)
                && this.Caster.Mana >= this.ManaCost
                && !this.Caster.IsSilenced && !this.Caster.IsStunned
                && (this.Info.CanCastWhileTranslating || !this.Caster.IsTranslating)
                && (this.Info.CanCastWhileGCD || GameTimeService.Instance.GameTime.TotalGameTime >= this.Caster.GlobalCooldownEndTime);
        }

        private SoundEffectInstance PlaySound(SoundEffect soundEffect)
        {
            // A missing sound gives a null instance, so callers must check for null before
            // stopping or disposing it.
            if (soundEffect == null)
            {
                return null;
            }
            SoundEffectInstance soundEffectInstance = soundEffect.CreateInstance();
            soundEffectInstance.Play();
            return soundEffectInstance;
        }

        protected void SetCasterAnimation(Animations animation)
        {
            // A caster without an animation player ignores animation requests.
            if (this.Caster.AnimationPlayer != null)
            {
                this.Caster.AnimationPlayer.SetAnimation(animation);
            }
        }

        protected void SetCasterAnimation(int animation)
        {
            // The int and enum overloads cast directly, so their numbers must match the Animations
            // values.
            this.SetCasterAnimation((Animations)animation);
        }

        protected void SetCasterAnimation(CharacterAnimations animation)
        {
            this.SetCasterAnimation((Animations)animation);
        }

        protected void SetCasterAnimation(HeroAnimations animation)
        {
            this.SetCasterAnimation((Animations)animation);
        }

        protected void QueueCasterAnimation(Animations animation)
        {
            if (this.Caster.AnimationPlayer != null)
            {
                this.Caster.AnimationPlayer.QueueAnimation(animation);
            }
        }

        protected void QueueCasterAnimation(int animation)
        {
            this.QueueCasterAnimation((Animations)animation);
        }

        protected void QueueCasterAnimation(CharacterAnimations animation)
        {
            this.QueueCasterAnimation((Animations)animation);
        }

        protected void QueueCasterAnimation(HeroAnimations animation)
        {
            this.QueueCasterAnimation((Animations)animation);
        }

        public virtual void DrawViewPreview()
        {
        }
    }
}
