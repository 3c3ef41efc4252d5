/*
 * Builds one instance of every concrete SpellInfo subclass in the game's assembly and checks that
 * each makes a spell linked back to that info and to the given caster.
 */
using System;
using System.Linq;
using GARTAREN.Roguelike;
using Xunit;

namespace Roguelike.Tests
{
    public class SpellInfoTests
    {
        [Fact]
        public void EverySpellInfoCreatesItsOwnSpellForTheCaster()
        {
            MeleeMonster2 caster = new MeleeMonster2();
            Type[] infoTypes = typeof(SpellInfo).Assembly.GetTypes()
                .Where(type => type.IsSubclassOf(typeof(SpellInfo)) && !type.IsAbstract).ToArray();

            // The expected number of concrete SpellInfo types; adding or removing one means
            // changing this count.
            Assert.Equal(69, infoTypes.Length);
            Assert.Empty(infoTypes.Where(type =>
            {
                SpellInfo info = (SpellInfo)Activator.CreateInstance(type);
                Spell spell = info.CreateSpell(caster, 1f);
                // Types whose spell fails the check are turned into their names, so a failing
                // assertion lists them.
                return spell.Info != info || spell.Caster != caster;
            }).Select(type => type.Name));
        }
    }
}
