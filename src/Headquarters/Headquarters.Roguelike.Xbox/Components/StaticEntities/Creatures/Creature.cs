namespace GARTAREN.Roguelike
{
    public abstract class Creature : Sentient
    {
        #region Constructors

        public Creature()
        {
        }
        

        #endregion
    }
}
