using GARTAREN.Roguelike;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace Roguelike.Tests
{
    /// <summary>
    /// Monsters and bosses: whom they aggro on, and a boss running its phase's spell rotation.
    /// </summary>
    public class EntityTests
    {
        public EntityTests()
        {
            // Avatars make their sounds from the silent placeholder that CommonContentService loads with the game.
            if (CommonContentService.Audio.Silence == null)
            {
                // 4410 zero bytes of 16-bit mono at 22050 Hz is 2205 samples, which is 0.1 s of
                // silence.
                CommonContentService.Audio.Silence = new SoundEffect(new byte[4410], 22050, AudioChannels.Mono);
            }
        }

        [Fact]
        public void GetAggroAvatarIsTheAvatarWithTheHighestAggroOrNullWhenNone()
        {
            Avatar tank = new Avatar(0);
            Avatar mage = new Avatar(3);
            MeleeMonster2 monster = new MeleeMonster2();

            // An empty aggro table gives no target and no combat.
            Assert.Null(monster.GetAggroAvatar());
            Assert.False(monster.IsInCombat);

            // The table is indexed by AvatarIndex, and the mage's 9 beats the tank's 4.
            monster._aggroTable[tank.AvatarIndex] = 4;
            monster._aggroTable[mage.AvatarIndex] = 9;
            Assert.Same(mage, monster.GetAggroAvatar());
            Assert.True(monster.IsInCombat);
        }

        [Fact]
        public void ASentientWhoseHealthRunsOutDiesAndResetBringsItBack()
        {
            Avatar healer = new Avatar(1);
            healer.MaxHealth.UnmodifiedSet(50f);
            healer.Reset();

            healer.Health.UnmodifiedSet(0f);
            // IsDead is decided in UpdateModel, not when Health is set.
            healer.UpdateModel();
            Assert.True(healer.IsDead);

            healer.Reset();
            Assert.False(healer.IsDead);
            Assert.Equal(50f, (float)healer.Health);
        }

        [Theory]
        [InlineData(100f, typeof(Monster_MoveSentientTileMeleeSpellInfo))]
        [InlineData(60f, typeof(Monster_MoveRandomTileSpellInfo))]
        public void Boss2TakesTheNextStepOfItsPhasesRotation(float health, System.Type secondSpell)
        {
            Avatar tank = new Avatar(0);
            Boss2 boss = new Boss2();
            boss.MaxHealth.UnmodifiedSet(100f);
            boss.Reset();
            boss.Health.UnmodifiedSet(health);
            // Aggro on the tank puts the boss in combat.
            boss._aggroTable[tank.AvatarIndex] = 1;

            // Phase one (full health) only melees; phase two (below 75%) melees, then moves to a random tile.
            boss.UpdateModel();
            Assert.IsType<Monster_MoveSentientTileMeleeSpellInfo>(boss.CurrentSpell.Info);

            // Clearing the current spell lets the next UpdateModel pick the rotation's next step.
            boss.CurrentSpell = null;
            boss.UpdateModel();
            Assert.IsType(secondSpell, boss.CurrentSpell.Info);
        }
    }
}
