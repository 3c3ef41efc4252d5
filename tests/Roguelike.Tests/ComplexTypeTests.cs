/*
 * Tests for ComplexSingle and ComplexBool, each building its properties and modifiers directly
 * with no game running. Flat modifiers add to the applied value only while they are applied.
 * Required tags, including tags reached through a tag's Inherits list, decide whether a modifier
 * acts. A value stays between its lower bound and a second property used as its upper bound.
 * Changed fires only when a value really changes, and true and false modifiers override a bool's
 * own value until they are removed.
 */
using GARTAREN.Roguelike;
using Xunit;

namespace Roguelike.Tests
{
    public class ComplexTypeTests
    {
        private static ModifierDirectFlatValue FlatModifier(ComplexSingle property, float value, params Tag[] requiredTags)
        {
            // The first three constructor arguments are left null; only the required tags matter
            // here, and the target property and flat amount are set afterwards through Property
            // and the unmodified Value.
            ModifierDirectFlatValue modifier = new ModifierDirectFlatValue(null, null, null, requiredTags);
            modifier.Property = property;
            modifier.Value.UnmodifiedSet(value);
            return modifier;
        }

        [Fact]
        public void FlatModifierAddsWhileAppliedAndNotAfterRemove()
        {
            ComplexSingle health = new ComplexSingle(null, 10f);
            ModifierDirectFlatValue modifier = FlatModifier(health, 5f);

            // While applied, the modifier adds its 5 to whatever is applied: 20 + 5 = 25.
            modifier.Apply();
            health.ApplyValue(20f);
            Assert.Equal(25f, (float)health);

            // The value is applied again after Remove so that the read sees the result without the
            // modifier: plain 20.
            modifier.Remove();
            health.ApplyValue(20f);
            Assert.Equal(20f, (float)health);
        }

        [Fact]
        public void RequiredTagsDecideWhetherModifierActs()
        {
            Tag fire = new Tag { _name = "Fire" };
            Tag fireball = new Tag { _name = "Fireball" };
            // Fireball lists fire in Inherits, so a modifier requiring fire also acts on a value
            // applied with fireball.
            fireball.Inherits.Add(fire);
            Tag ice = new Tag { _name = "Ice" };
            ComplexSingle health = new ComplexSingle(null, 0f);
            FlatModifier(health, 5f, fire).Apply();

            // The four cases: ice alone gives 10, no tags gives 10, fire gives 10 + 5 = 15, and
            // ice with fireball gives 15, so one matching tag among several is enough.
            health.ApplyValue(10f, ice);
            Assert.Equal(10f, (float)health);
            health.ApplyValue(10f);
            Assert.Equal(10f, (float)health);
            health.ApplyValue(10f, fire);
            Assert.Equal(15f, (float)health);
            health.ApplyValue(10f, ice, fireball);
            Assert.Equal(15f, (float)health);
        }

        [Fact]
        public void ValueIsKeptWithinMinAndMax()
        {
            ComplexSingle maxHealth = new ComplexSingle(null, 100f);
            // Health starts at 50, with 0f as its lower bound and the maxHealth property (100) as
            // its upper bound.
            ComplexSingle health = new ComplexSingle(null, 50f, 0f, null, null, maxHealth);

            health.ApplyValue(150f);
            Assert.Equal(100f, (float)health);
            health.ApplyValue(-20f);
            Assert.Equal(0f, (float)health);

            // Health is set to 80, then the bound drops to 60, and health reads 60: a bound that
            // shrinks after the value is stored still limits it.
            health.UnmodifiedSet(80f);
            maxHealth.UnmodifiedSet(60f);
            Assert.Equal(60f, (float)health);
        }

        [Fact]
        public void ChangedFiresWithPreviousAndNewValueOnlyOnChange()
        {
            ComplexSingle mana = new ComplexSingle(null, 10f);
            int count = 0;
            float previous = 0f, current = 0f;
            // Counts each Changed event and records the previous and new values it carries.
            mana.Changed += (sender, e) => { count++; previous = e.Previous; current = e.Value; };

            mana.ApplyValue(30f);
            Assert.Equal(1, count);
            Assert.Equal(10f, previous);
            Assert.Equal(30f, current);

            // Applying the same 30 again raises nothing, and neither does UnmodifiedSet, even
            // though it moves the stored value from 30 to 40.
            mana.ApplyValue(30f);
            mana.UnmodifiedSet(40f);
            Assert.Equal(1, count);

            // UnmodifiedApplyValue does raise Changed, and its Previous of 40 shows that the
            // earlier UnmodifiedSet had stored the value.
            mana.UnmodifiedApplyValue(45f);
            Assert.Equal(2, count);
            Assert.Equal(40f, previous);
        }

        [Fact]
        public void ComplexBoolIsForcedByTrueAndFalseModifiers()
        {
            // A new ComplexBool reads false, as the check after the stun is removed shows.
            ComplexBool isStunned = new ComplexBool(null);
            ComplexTypeModifier_True stun = new ComplexTypeModifier_True { Property = isStunned };
            ComplexTypeModifier_False unstun = new ComplexTypeModifier_False { Property = isStunned };

            stun.Apply();
            Assert.True(isStunned);
            stun.Remove();
            Assert.False(isStunned);

            // With the bool's own value true, the false modifier overrides it while applied, and
            // removing the modifier brings back the true.
            isStunned.ApplyValue(true);
            unstun.Apply();
            Assert.False(isStunned);
            unstun.Remove();
            Assert.True(isStunned);
        }
    }
}
