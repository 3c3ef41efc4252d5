/*
 * Serializable option values that the storage service writes to and reads from XML. By default
 * buttons are shown, master and music volumes start at 0.5, and effects start at 1.
 */
using System;

namespace GARTAREN.Roguelike
{
    [Serializable]
    public sealed class SaveOptions
    {
        public bool IsScreenSafe;
        public bool IsVerticalSplit;
        public bool ShowButtons = true;

        public float MasterVolume = 0.5f;
        public float MusicVolume = 0.5f;
        public float FXVolume = 1f;
    }
}
