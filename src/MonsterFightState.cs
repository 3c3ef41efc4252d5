/*
 * An empty sealed class with no members, so it holds no state.
 */
namespace GARTAREN.Roguelike {
    public sealed class MonsterFightState {
    }
}
