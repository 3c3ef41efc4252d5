namespace GARTAREN.Roguelike
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Storage;

    public sealed class MonsterFactoryService : Component
    {
        #region Constructors and Methods

        private MonsterFactoryService() { }

        #endregion
    }
}
