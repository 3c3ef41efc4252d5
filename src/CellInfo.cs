/*
 * Plain data holder pairing a file name with a row, a column and a minimum Z value.
 */
namespace GARTAREN.Roguelike {
	using System;
	using Microsoft.Xna.Framework;

	public sealed class CellInfo {
		public String Filename;
		public int Row;
		public int Column;
		public int MinZ;
	}
}
