namespace GARTAREN.Roguelike {

    using System;
    using System.Xml.Serialization;
    using Microsoft.Xna.Framework.Content;

    public class Material {
        #region Fields

        public String Name;

        #endregion
    }
}
