/*
 * Checks the game's own HashSet, not the framework's. Members match by reference: two equal
 * strings built separately count as two members. Adding the same object twice keeps one, and
 * Remove returns false once the member is gone.
 */
using GARTAREN.Roguelike;
using Xunit;

namespace Roguelike.Tests
{
    public class HashSetTests
    {
        [Fact]
        public void AddContainsRemoveCount()
        {
            HashSet<string> set = new HashSet<string>();
            // new string gives two distinct string objects with equal text, so the set has to tell
            // them apart by reference.
            string a = new string('a', 1);
            string equalToA = new string('a', 1);

            set.Add(a);
            set.Add(a);
            Assert.Equal(1, set.Count);
            Assert.True(set.Contains(a));
            Assert.False(set.Contains(equalToA));

            set.Add(equalToA);
            Assert.Equal(2, set.Count);

            Assert.True(set.Remove(a));
            Assert.False(set.Remove(a));
            Assert.False(set.Contains(a));
            Assert.Equal(new[] { equalToA }, set);
        }
    }
}
