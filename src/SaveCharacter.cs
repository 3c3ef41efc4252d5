using System;
using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
    //  When adding new variables to the SaveObject Class be sure that backwards
    //  compatibility is not broken. Since old saves may already exist when the new 
    //  objects are added, them will not include that type. their values should 
    //  default the newly added class objects to insure that no errors are thrown and 
    //  that the game does not crash.
    [Serializable]
    public class SaveCharacter
    {
        #region Variables

        public string Name;

        public int Column;

        public int Row;

        public int MaxLevelCompleted;

        public bool IsInDungeon;

        public int TeleportStones;

        public int Experience;

        public int Gold;

        public int Health;

        public int Level;

        public int ArrowCount;
        #endregion
    }
}
