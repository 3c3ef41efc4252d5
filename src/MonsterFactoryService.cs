/*
 * Holds the one shared instance and the list of monsters and towers for the stage. Avatar walks
 * this list to find healing towers in range.
 */
namespace GARTAREN.Roguelike
{
    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Storage;

    public sealed class MonsterFactoryService : Component
    {
        #region Fields

        private static MonsterFactoryService _instance;

        /// <summary>
        /// The monsters and towers made for the stage.
        /// </summary>
        public readonly List<Creature> Monsters = new List<Creature>();

        #endregion

        #region Constructors and Methods

        /// <summary>
        /// The private constructor leaves Instance as the only way to obtain the service.
        /// </summary>
        private MonsterFactoryService() { }

        public static MonsterFactoryService Instance
        {
            get
            {
                // Created on first access and reused after that.
                if (_instance == null)
                {
                    _instance = new MonsterFactoryService();
                }
                return _instance;
            }
        }

        #endregion
    }
}
