/*
 * Adds nothing to Boss2, so it runs Boss2's phases and spell rotation unchanged.
 */
namespace GARTAREN.Roguelike
{
    public class Boss3 : Boss2
    {
        public Boss3()
        {
        }
    }
}
