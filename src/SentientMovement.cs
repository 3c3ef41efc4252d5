/*
 * Component that holds a sentient's translation and offers two ways to jump to a position at once
 * instead of moving over time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GARTAREN.Roguelike
{
    #region Class: SentientMovement
    public class SentientMovement : Component
    {
        #region Fields

        public float Scale;

        private Sentient _sentient;
        #endregion

        #region Properties
        public Sentient Sentient { get { return _sentient; } }
        public bool IsTranslating;
        public bool IsRotating;
        #endregion

        #region Methods

        public void ImmediateMoveTo(Vector3 location)
        {
            // Current, destination and original translation all take the location, so nothing is
            // left to move toward. IsTranslating is not cleared here.
            Translation = location;

            _destTranslation = location;
            _originalTranslation = location;
        }

        public void ImmediateMoveToDestination()
        {
            // Stops translating and snaps to the destination, making it the new origin so a later
            // move starts from there.
            IsTranslating = false;

            Translation = _destTranslation;
            _originalTranslation = _destTranslation;
        }
        #endregion
    }
    #endregion
}
