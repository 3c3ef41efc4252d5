/*
 * Defines a free, instant spell that switches the current camera between zoomed in and zoomed out.
 * It allows duplicates, its target and cast checks always pass, and each CreateSpell call builds a
 * new spell and ignores the value.
 */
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

        #region Spells

        public override Spell CreateSpell(Sentient owner, float value)
        {
            // The value argument is unused, because the toggle needs no parameter.
            return new ToggleCameraZoomSpell(owner, this);
        }

        private sealed class ToggleCameraZoomSpell : CoExistSpell
        {
            public ToggleCameraZoomSpell(Sentient owner, CoExistSpellInfo logicalSpellInfo)
                : base(owner, logicalSpellInfo)
            {
            }

            protected override bool CanTarget_get()
            {
                return true;
            }

            protected override bool CanCast_get()
            {
                return true;
            }

            protected override void OnCast()
            {
                // The camera is read at cast time, so the toggle applies to whichever camera is
                // current then.
                CameraBase camera = Services.CameraService.CurrentCamera;
                // Each cast inverts the flag, so two casts return the camera to its first state.
                camera.IsZoomedIn = !camera.IsZoomedIn;
                base.OnCast();
            }
        }
        #endregion
    }
    #endregion
}
