namespace GARTAREN.Roguelike
{
    #region MovingToSpellInfo
    public sealed class MovingToSpellInfo : CoExistSpellInfo
    {
        #region Fields
        private const string DESCRIPTION = "";
        private const string BUFFDESCRIPTION = "";
        private const int CASTTIME = 0;
        private const int COOLDOWN = 0;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        #endregion

        #region Properties
        public override string FriendlyName { get { return "MovingTo"; } }
        public override string Description { get { return "Sets the MovingTo tile."; } }
        public override string BuffDescription { get { return BUFFDESCRIPTION; } }
        public override float CastTimeInMilliseconds { get { return CASTTIME; } }
        public override float CooldownInSeconds { get { return COOLDOWN; } }
        public override float ManaCost { get { return MANACOST; } }
        public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }
        #endregion
    }
    #endregion
}
