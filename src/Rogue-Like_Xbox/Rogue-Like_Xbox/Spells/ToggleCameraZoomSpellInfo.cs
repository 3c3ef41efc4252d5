namespace GARTAREN.Roguelike
{
    #region ToggleCameraZoomSpellInfo
    public sealed class ToggleCameraZoomSpellInfo : CoExistSpellInfo
    {
        #region Fields
        private const string FRIENDLYNAME = "";
        private const string BUFFDESCRIPTION = "";
        private const int CASTTIME = 0;
        private const int COOLDOWN = 0;
        private const float MANACOST = 0f;
        private const CanCastAgainst CANCASTAGAINST = CanCastAgainst.NA;
        #endregion

        #region Properties
        public override string FriendlyName { get { return "Toggle camera zoom"; } }
        public override string Description { get { return "Zooms the camera in and out."; } }
        public override string BuffDescription { get { return BUFFDESCRIPTION; } }
        public override float CastTimeInMilliseconds { get { return CASTTIME; } }
        public override float CooldownInSeconds { get { return COOLDOWN; } }
        public override float ManaCost { get { return MANACOST; } }
        public override CanCastAgainst CanCastAgainst { get { return CANCASTAGAINST; } }

        public override DuplicateSpellBehavior DuplicateSpellBehavior { get { return DuplicateSpellBehavior.AllowDuplicates; } }
        #endregion
    }
    #endregion
}
