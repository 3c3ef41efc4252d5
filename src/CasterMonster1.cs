/*
 * A sealed Monster2 type with an attack distance and a spell field; Uninitialize only defers to
 * the base class.
 */
using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public sealed class CasterMonster1 : Monster2
	{
		#region Tweakables

		private int _attackDistance;

		#endregion

		#region Loadables
		#endregion

		#region Fields

		private Spell _spell;

		#endregion

		#region Methods

		#region Uninitialize

		public override void Uninitialize()
		{
			base.Uninitialize();
		}
		#endregion
		#endregion
	}
}
