/*
 * Checks the spell life cycle by driving it by hand. Cast makes a spell from an info and hands it
 * to a caster. Frame moves the shared game time on and runs UpdateModel on each listed sentient,
 * which steps spells from IsTargeting through IsCasting and HasCast to Removed. Assertions read
 * right after Cast, with no frame, show what CastSpell settles at once, such as a refusal or a
 * finished targeting step. The game time service is a single shared instance, so the constructor
 * resets it and Frame is the only place the tests move it.
 */
using System;
using GARTAREN.Roguelike;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace Roguelike.Tests
{
    /// <summary>
    /// Spells made by SpellInfo.CreateSpell, cast with Sentient.CastSpell and run frame by frame by the
    /// casters' UpdateModel while the tests move the game time on.
    /// </summary>
    public class SpellTests
    {
        /// <summary>
        /// A bare creature for casting, with 100 health, the given mana and its own animation
        /// player, so each test sets only the state it checks, such as silence, stun or death.
        /// </summary>
        private sealed class TestCaster : Creature
        {
            public TestCaster(float mana)
            {
                MaxHealth.UnmodifiedSet(100f);
                Health.UnmodifiedSet(100f);
                Mana.UnmodifiedSet(mana);
                // Spells set and queue animations on this player, and the fireball and boss tests
                // read them back.
                AnimationPlayer = new XAnimationPlayer();
            }

            public override bool IsInCombat { get { return false; } }
        }

        /// <summary>
        /// A coexisting spell that looks for its own target, for the branches no SpellInfo in src/ takes:
        /// no target found, and duplicates that are ignored or replace the previous spell.
        /// </summary>
        private sealed class SeekerSpellInfo : CoExistSpellInfo
        {
            /// <summary>
            /// Returned by OnFindTarget_Auto. False makes CastSpell remove the spell; true moves it
            /// on to IsCasting.
            /// </summary>
            public bool HasTarget = true;
            /// <summary>
            /// When this is left at its default, two casts of one info both keep casting, as the
            /// duplicates test expects.
            /// </summary>
            public DuplicateSpellBehavior Duplicates;

            public override string FriendlyName { get { return "Seeker"; } }
            public override string Description { get { return ""; } }
            public override string BuffDescription { get { return ""; } }
            /// <summary>
            /// With 1000 ms to cast, the spell has cast after the 16 + 1000 ms of frames in the
            /// coexistence test.
            /// </summary>
            public override float CastTimeInMilliseconds { get { return 1000f; } }
            /// <summary>
            /// No cooldown and no mana cost, so repeated casts from one info are decided by the
            /// duplicate behavior alone.
            /// </summary>
            public override float CooldownInSeconds { get { return 0f; } }
            public override float ManaCost { get { return 0f; } }
            public override CanCastAgainst CanCastAgainst { get { return CanCastAgainst.NA; } }
            public override DuplicateSpellBehavior DuplicateSpellBehavior { get { return Duplicates; } }

            /// <summary>
            /// The value is not used. Each call makes a new spell tied to this info, and the
            /// duplicate test casts one info twice.
            /// </summary>
            public override Spell CreateSpell(Sentient owner, float value)
            {
                return new SeekerSpell(owner, this);
            }

            private sealed class SeekerSpell : CoExistSpell
            {
                public SeekerSpell(Sentient owner, SeekerSpellInfo info) : base(owner, info) { }

                protected override void OnUpdate_IsTargeting() { FindTarget_Auto(); }

                protected override bool OnFindTarget_Auto() { return ((SeekerSpellInfo)Info).HasTarget; }
            }
        }

        /// <summary>
        /// Total game time of this test. xUnit builds a new instance for each test, so this starts
        /// at zero, matching the reset clock.
        /// </summary>
        private TimeSpan _time;

        public SpellTests()
        {
            // The time service is shared between tests, so it is put back to a zero clock before
            // each one.
            GameTimeService.Instance.SetUpdateGameTime(new GameTime());
            // Avatars make their sounds from the silent placeholder that CommonContentService loads with the game.
            if (CommonContentService.Audio.Silence == null)
            {
                // 4410 zero bytes of 16-bit mono samples at 22050 Hz make 2205 samples, a tenth of
                // a second of silence. The null check keeps one placeholder for all tests.
                CommonContentService.Audio.Silence = new SoundEffect(new byte[4410], 22050, AudioChannels.Mono);
            }
        }

        /// <summary>
        /// Adds the step to _time and publishes a GameTime whose total is _time and whose elapsed
        /// time is the step. It then updates the sentients in the order given. With none listed it
        /// only moves the clock, which the global cooldown test relies on.
        /// </summary>
        private void Frame(double milliseconds, params Sentient[] sentients)
        {
            _time += TimeSpan.FromMilliseconds(milliseconds);
            GameTimeService.Instance.SetUpdateGameTime(new GameTime(_time, TimeSpan.FromMilliseconds(milliseconds)));
            foreach (Sentient sentient in sentients)
            {
                sentient.UpdateModel();
            }
        }

        /// <summary>
        /// Runs no frame, so a state read right after this shows what CastSpell decided at once.
        /// </summary>
        private static Spell Cast(SpellInfo info, Sentient caster)
        {
            Spell spell = info.CreateSpell(caster, 0f);
            caster.CastSpell(spell);
            return spell;
        }

        [Fact]
        public void CastTimeRunsThenTheSpellIsCastAndGoesOnCooldown()
        {
            TestCaster caster = new TestCaster(0f);
            FireballSpellInfo info = new FireballSpellInfo();
            Spell fireball = Cast(info, caster);
            Assert.Equal(SpellLifeCycle.IsTargeting, fireball.SpellState);
            Assert.Same(fireball, caster.CurrentSpell);

            // The first frame only leaves targeting, and the full 11000 ms cast time is still
            // left.
            Frame(16, caster);
            Assert.Equal(SpellLifeCycle.IsCasting, fireball.SpellState);
            Assert.Equal(11000f, fireball.TimeLeftUntilCastIsCompleteInMilliseconds);
            // 10700 ms later 300 ms remain. The start animation is playing with the end one
            // queued, and the cooldown has not begun.
            Frame(10700, caster);
            Assert.Equal(300f, fireball.TimeLeftUntilCastIsCompleteInMilliseconds, 0.01f);
            Assert.Equal((Animations)Sentient.ANIMATION_SPELLSTART, caster.AnimationPlayer.CurrentAnimation);
            Assert.Contains((Animations)Sentient.ANIMATION_SPELLEND, caster.AnimationPlayer.QueuedAnimations);
            Assert.False(caster.IsOnCooldown(info));

            // The last 300 ms finish the cast, free the caster and start the cooldown. The spell
            // is marked removed one frame later.
            Frame(300, caster);
            Assert.Null(caster.CurrentSpell);
            Assert.True(caster.IsOnCooldown(info));
            Frame(16, caster);
            Assert.Equal(SpellLifeCycle.Removed, fireball.SpellState);

            // A cast during the cooldown is removed without casting, with its 11000 ms untouched.
            Spell onCooldown = Cast(info, caster);
            Frame(16, caster);
            Assert.Equal(SpellLifeCycle.Removed, onCooldown.SpellState);
            Assert.Equal(11000f, onCooldown.TimeLeftUntilCastIsCompleteInMilliseconds);

            // By 2032 ms after the cast finished (16 + 16 + 2000), the cooldown has lapsed and a
            // new cast starts.
            Frame(2000, caster);
            Spell again = Cast(info, caster);
            Frame(16, caster);
            Assert.Equal(SpellLifeCycle.IsCasting, again.SpellState);
        }

        [Fact]
        public void CannotCastWithoutTheManaOrWhileSilencedStunnedOrUnableToCast()
        {
            // 50 mana is short of what Blizzard2 takes, so the spell is dropped and no mana is
            // spent.
            TestCaster poor = new TestCaster(50f);
            Spell blizzard = Cast(new Blizzard2SpellInfo(), poor);
            Frame(16, poor);
            Assert.Equal(SpellLifeCycle.Removed, blizzard.SpellState);
            Assert.Null(poor.CurrentSpell);
            Assert.Equal(50f, (float)poor.Mana);

            // From 200 mana, 80 is left after the cast, so 120 is taken. The cast completes within
            // the first 16 ms frame.
            TestCaster rich = new TestCaster(200f);
            blizzard = Cast(new Blizzard2SpellInfo(), rich);
            Frame(16, rich);
            Assert.Equal(SpellLifeCycle.HasCast, blizzard.SpellState);
            Assert.Equal(80f, (float)rich.Mana);

            TestCaster silenced = new TestCaster(0f);
            silenced.IsSilenced.UnmodifiedSet(true);
            Spell fireball = Cast(new FireballSpellInfo(), silenced);
            Frame(16, silenced);
            Assert.Equal(SpellLifeCycle.Removed, fireball.SpellState);
            // Time left stays at the full 11000 ms because a silenced caster never starts the
            // cast.
            Assert.Equal(11000f, fireball.TimeLeftUntilCastIsCompleteInMilliseconds);

            TestCaster stunned = new TestCaster(0f), unable = new TestCaster(0f);
            stunned.IsStunned.UnmodifiedSet(true);
            unable.CanCast.UnmodifiedSet(false);
            // A stun or a false CanCast ends the spell the same way and leaves no current spell.
            foreach (TestCaster caster in new[] { stunned, unable })
            {
                fireball = Cast(new FireballSpellInfo(), caster);
                Frame(16, caster);
                Assert.Equal(SpellLifeCycle.Removed, fireball.SpellState);
                Assert.Null(caster.CurrentSpell);
            }
        }

        [Fact]
        public void DeadCasterCannotTargetUnlessTheSpellAllowsIt()
        {
            TestCaster caster = new TestCaster(0f);
            caster.Health.UnmodifiedSet(0f);
            // Setting health to 0 is not enough on its own: IsDead turns true only after a frame
            // has run UpdateModel.
            Frame(16, caster);
            Assert.True(caster.IsDead);

            // CastSpell removes a dead caster's fireball at once, with no frame.
            Spell fireball = Cast(new FireballSpellInfo(), caster);
            Assert.Equal(SpellLifeCycle.Removed, fireball.SpellState);
            Assert.Null(caster.CurrentSpell);

            // The melee explosion allows a dead caster, so it stays as the current spell in
            // targeting.
            Spell explosion = Cast(new MeleeExplosionSpellInfo(), caster);
            Assert.Equal(SpellLifeCycle.IsTargeting, explosion.SpellState);
            Assert.Same(explosion, caster.CurrentSpell);
        }

        [Fact]
        public void SpellThatFindsNoTargetEnds()
        {
            TestCaster caster = new TestCaster(0f);
            // Targeting is done inside CastSpell, so with a target found the spell is casting
            // before any frame.
            Spell found = Cast(new SeekerSpellInfo(), caster);
            Assert.Equal(SpellLifeCycle.IsCasting, found.SpellState);

            // With no target found, the spell is removed at once.
            Spell notFound = Cast(new SeekerSpellInfo { HasTarget = false }, caster);
            Assert.Equal(SpellLifeCycle.Removed, notFound.SpellState);
        }

        [Fact]
        public void ChanneledSpellKeepsItsCasterUntilItsDurationIsReached()
        {
            TestCaster caster = new TestCaster(0f);
            Spell explosion = Cast(new MeleeExplosionSpellInfo(), caster);
            Frame(16, caster);
            // After 16 + 1000 ms the explosion has cast but, being channeled, stays as the
            // caster's current spell.
            Frame(1000, caster);
            Assert.Equal(SpellLifeCycle.HasCast, explosion.SpellState);
            Assert.Same(explosion, caster.CurrentSpell);

            // 200 ms after the cast it is still there, so its duration is over 200 ms.
            Frame(200, caster);
            Assert.Equal(SpellLifeCycle.HasCast, explosion.SpellState);
            Assert.Equal(200f, explosion.TimeSinceCastCompletedInMilliseconds, 0.01f);
            // Another 50 ms ends it and frees the caster, which puts the duration between 200 and
            // 250 ms.
            Frame(50, caster);
            Assert.Equal(SpellLifeCycle.Removed, explosion.SpellState);
            Assert.Null(caster.CurrentSpell);
        }

        [Fact]
        public void CoexistingSpellLeavesTheCurrentSpellAlone()
        {
            TestCaster caster = new TestCaster(0f);
            Spell explosion = Cast(new MeleeExplosionSpellInfo(), caster);
            Spell seeker = Cast(new SeekerSpellInfo(), caster);
            Spell regeneration = Cast(new ManaRegenerationSpellInfo(), caster);
            Assert.Same(explosion, caster.CurrentSpell);
            // Mana regeneration is already cast when CastSpell returns, and neither coexisting
            // spell displaced the explosion.
            Assert.Equal(SpellLifeCycle.HasCast, regeneration.SpellState);

            Frame(16, caster);
            // After 1016 ms the regeneration is gone and the seeker, with its 1000 ms cast time,
            // has cast. The explosion is still current.
            Frame(1000, caster);
            Assert.Equal(SpellLifeCycle.Removed, regeneration.SpellState);
            Assert.Equal(SpellLifeCycle.HasCast, seeker.SpellState);
            Assert.Same(explosion, caster.CurrentSpell);
        }

        [Fact]
        public void DuplicatesFollowTheInfosBehavior()
        {
            TestCaster caster = new TestCaster(0f);
            MeleeExplosionSpellInfo explosion = new MeleeExplosionSpellInfo();
            Spell first = Cast(explosion, caster);
            // A second cast from the same melee explosion info removes the first one and takes its
            // place.
            Spell second = Cast(explosion, caster);
            Assert.Equal(SpellLifeCycle.Removed, first.SpellState);
            Assert.Same(second, caster.CurrentSpell);

            // IgnoreNewSpell keeps the running spell and removes the new one, while
            // RemovePreviousSpell does the opposite.
            SeekerSpellInfo ignore = new SeekerSpellInfo { Duplicates = DuplicateSpellBehavior.IgnoreNewSpell };
            first = Cast(ignore, caster);
            second = Cast(ignore, caster);
            Assert.Equal(SpellLifeCycle.IsCasting, first.SpellState);
            Assert.Equal(SpellLifeCycle.Removed, second.SpellState);

            SeekerSpellInfo replace = new SeekerSpellInfo { Duplicates = DuplicateSpellBehavior.RemovePreviousSpell };
            first = Cast(replace, caster);
            second = Cast(replace, caster);
            Assert.Equal(SpellLifeCycle.Removed, first.SpellState);
            Assert.Equal(SpellLifeCycle.IsCasting, second.SpellState);

            // The default behavior lets both casts run together.
            SeekerSpellInfo allow = new SeekerSpellInfo();
            first = Cast(allow, caster);
            second = Cast(allow, caster);
            Assert.Equal(SpellLifeCycle.IsCasting, first.SpellState);
            Assert.Equal(SpellLifeCycle.IsCasting, second.SpellState);
        }

        [Fact]
        public void DeathClearsOnlyTheSpellsThatClearOnDeath()
        {
            TestCaster wizard = new TestCaster(0f);
            TestCaster bomber = new TestCaster(0f);
            Spell fireball = Cast(new FireballSpellInfo(), wizard);
            Spell explosion = Cast(new MeleeExplosionSpellInfo(), bomber);
            // One frame moves both spells into casting before the casters die.
            Frame(16, wizard, bomber);

            wizard.Health.UnmodifiedSet(0f);
            bomber.Health.UnmodifiedSet(0f);
            // With health at 0 this frame kills both casters. The fireball is cleared along with
            // its caster's current spell, while the explosion keeps casting.
            Frame(16, wizard, bomber);
            Assert.Equal(SpellLifeCycle.Removed, fireball.SpellState);
            Assert.Null(wizard.CurrentSpell);
            Assert.Equal(SpellLifeCycle.IsCasting, explosion.SpellState);
            Assert.Same(explosion, bomber.CurrentSpell);
        }

        [Fact]
        public void ABossSpellThatIsCastAgainPlaysItsCastingAnimationsAgain()
        {
            // Boss4_GhostPoolSpellInfo hands out one spell, Reset for each cast.
            TestCaster boss = new TestCaster(0f);
            for (int cast = 0; cast < 2; cast++)
            {
                // Standing1 is set first so the checks below see animations set by this cast, not
                // ones left over from the last pass.
                boss.AnimationPlayer.SetAnimation(Animations.Standing1);
                Spell pools = Cast(Boss4_GhostPoolSpellInfo.Instance, boss);
                Frame(16, boss);
                Assert.Equal((Animations)CustomAnimations.IdleCasting, boss.AnimationPlayer.CurrentAnimation);
                // By 716 ms the animation has moved on to StrikeCasting. The remaining frames run
                // the spell out until it is removed.
                Frame(700, boss);
                Assert.Equal((Animations)CustomAnimations.StrikeCasting, boss.AnimationPlayer.CurrentAnimation);
                Frame(300, boss);
                Frame(10000, boss);
                Frame(16, boss);
                Assert.Equal(SpellLifeCycle.Removed, pools.SpellState);
            }
        }

        [Fact]
        public void GlobalCooldownBlocksSpellsThatCannotCastDuringIt()
        {
            Avatar avatar = new Avatar(0);
            Spell fireball = Cast(new FireballSpellInfo(), avatar);
            // The spell is updated on its own and the avatar's UpdateModel is never run. Starting
            // the cast sets a 1.5 s global cooldown.
            fireball.Update();
            Assert.Equal(SpellLifeCycle.IsCasting, fireball.SpellState);
            Assert.Equal(1.5f, avatar.GCDRemaining, 0.001f);
            // A frame with no sentients still lowers the cooldown to 0.5 s, so it follows game
            // time, not avatar updates.
            Frame(1000);
            Assert.Equal(0.5f, avatar.GCDRemaining, 0.001f);

            // During the cooldown the melee explosion is refused and the fireball stays current.
            Spell blocked = Cast(new MeleeExplosionSpellInfo(), avatar);
            Assert.Equal(SpellLifeCycle.Removed, blocked.SpellState);
            Assert.Same(fireball, avatar.CurrentSpell);

            // Boss1Summon is not blocked: it removes the fireball and becomes the current spell.
            Spell summon = Cast(new Boss1SummonSpellInfo(), avatar);
            Assert.Equal(SpellLifeCycle.Removed, fireball.SpellState);
            Assert.Same(summon, avatar.CurrentSpell);

            // After 500 ms more the cooldown is 0, and the explosion replaces the summon.
            Frame(500);
            Assert.Equal(0f, avatar.GCDRemaining);
            Spell explosion = Cast(new MeleeExplosionSpellInfo(), avatar);
            Assert.Same(explosion, avatar.CurrentSpell);
        }
    }
}
