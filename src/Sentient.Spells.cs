using System;
using System.Collections.Generic;

namespace GARTAREN.Roguelike
{
    public abstract partial class Sentient
    {
        /// <summary>
        /// Animation index set when a spell starts casting.
        /// </summary>
        public const int ANIMATION_SPELLSTART = 7;

        /// <summary>
        /// Animation index queued when a spell finishes casting.
        /// </summary>
        public const int ANIMATION_SPELLEND = 9;

        /// <summary>
        /// Plays the animations the sentient's spells set; none if null.
        /// </summary>
        public AnimationPlayer AnimationPlayer;

        /// <summary>
        /// Game time at which the global cooldown that the sentient's last spell triggered ends.
        /// </summary>
        public TimeSpan GlobalCooldownEndTime;

        /// <summary>
        /// Spells kept and updated with the sentient until they complete: its coexisting spells, its spells
        /// that are not channeled once cast, and the spells cast against it.
        /// </summary>
        private readonly List<Spell> _spells = new List<Spell>();

        /// <summary>
        /// Reused each frame as a snapshot of _spells, so the update pass allocates no new list.
        /// </summary>
        private readonly List<Spell> _spellsToUpdate = new List<Spell>();

        /// <summary>
        /// Game time at which the cooldown of each spell the sentient cast ends.
        /// </summary>
        private readonly Dictionary<SpellInfo, TimeSpan> _cooldownEndTimes = new Dictionary<SpellInfo, TimeSpan>();

        /// <summary>
        /// Starts casting a spell made by SpellInfo.CreateSpell(this, value). A Coexist spell is kept with the
        /// sentient (UpdateModel_Spells); any other becomes its CurrentSpell once it can target (UpdateCurrentlyCasting).
        /// </summary>
        public void CastSpell(Spell spell)
        {
            // Only coexisting spells are kept in _spells. Any other spell is moved on by the
            // single Update call below.
            if (spell.Info.Coexist)
            {
                _spells.Add(spell);
            }
            spell.Update();
        }

        /// <summary>
        /// Keeps a spell that acts on this sentient and updates it with the sentient until it completes
        /// (its caster no longer does).
        /// </summary>
        public void CastSpellAgainst(Spell spell)
        {
            // Hands the spell over. It leaves the caster's list so that only this sentient updates
            // it from now on.
            if (spell.Caster != this)
            {
                spell.Caster._spells.Remove(spell);
            }
            // Clearing CurrentSpell stops the caster's casting update from running the spell as
            // well.
            if (spell.Caster.CurrentSpell == spell)
            {
                spell.Caster.CurrentSpell = null;
            }
            // Guards against duplicates, e.g. when the caster casts against itself and the spell
            // is already kept here.
            if (!_spells.Contains(spell))
            {
                _spells.Add(spell);
            }
        }

        /// <summary>
        /// Updates the spells kept with the sentient each frame (UpdateModel updates CurrentSpell through
        /// UpdateCurrentlyCasting), and lets go of the completed ones.
        /// </summary>
        public void UpdateModel_Spells()
        {
            _spellsToUpdate.Clear();
            _spellsToUpdate.AddRange(_spells);
            // Iterates a copy, because a spell's Update may add to or remove from _spells (for
            // example through CastSpellAgainst), and a foreach over _spells would then throw.
            foreach (Spell spell in _spellsToUpdate)
            {
                // Skips spells taken out earlier in this pass, so a spell handed to another
                // sentient is not updated here too.
                if (_spells.Contains(spell))
                {
                    spell.Update();
                }
            }
            // Removed spells are dropped after the pass, never during it.
            _spells.RemoveAll(IsRemoved);
        }

        /// <summary>
        /// Ends the current spell and the spells kept with the sentient whose info says ClearOnDeath.
        /// </summary>
        public void ClearSpellsOnDeath()
        {
            if (CurrentSpell != null && CurrentSpell.Info.ClearOnDeath)
            {
                CurrentSpell.End(SpellLifeCycle.IsComplete_Dead);
            }
            // Index loop rather than foreach, so a change to the list during End does not throw.
            // Removed spells are dropped afterwards.
            for (int i = 0; i < _spells.Count; i++)
            {
                if (_spells[i].Info.ClearOnDeath)
                {
                    _spells[i].End(SpellLifeCycle.IsComplete_Dead);
                }
            }
            _spells.RemoveAll(IsRemoved);
        }

        public bool IsOnCooldown(SpellInfo info)
        {
            TimeSpan cooldownEndTime;
            // No entry means the spell was never cast, so it is not on cooldown. The comparison is
            // strict, so at exactly the end time the spell is off cooldown.
            return _cooldownEndTimes.TryGetValue(info, out cooldownEndTime) && GameTimeService.Instance.GameTime.TotalGameTime < cooldownEndTime;
        }

        public void StartCooldown(SpellInfo info, float cooldownInSeconds)
        {
            // Overwrites any earlier end time. For example, a 10-second cooldown started at 5 s of
            // game time ends at 15 s, and a zero cooldown ends at once.
            _cooldownEndTimes[info] = GameTimeService.Instance.GameTime.TotalGameTime + TimeSpan.FromSeconds(cooldownInSeconds);
        }

        /// <summary>
        /// Gets another running spell of the same info that the sentient casts or keeps, or null.
        /// </summary>
        internal Spell GetDuplicateSpell(Spell spell)
        {
            // CurrentSpell is checked first. Kept spells that are already removed are never
            // returned.
            if (CurrentSpell != null && CurrentSpell != spell && CurrentSpell.Info == spell.Info)
            {
                return CurrentSpell;
            }
            foreach (Spell otherSpell in _spells)
            {
                if (otherSpell != spell && otherSpell.Info == spell.Info && !IsRemoved(otherSpell))
                {
                    return otherSpell;
                }
            }
            return null;
        }

        private static bool IsRemoved(Spell spell)
        {
            return spell.SpellState == SpellLifeCycle.Removed;
        }
    }
}
