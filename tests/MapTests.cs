/*
 * Checks AppData's isometric conversions on fixed points: grid cells to pixels and back, top view
 * to isometric view and back, cross points, and quarter-turn rotation.
 */
using main;
using Xunit;

namespace tests
{
	public class MapTests : GameTest
	{
		[Fact]
		public void IsometricCellsAndBack()
		{
			// Cell (2,1) lands at ((2 - 1) * 16, (2 + 1) * 8).
			Assert.Equal(new int[] { 16, 24 }, app_.GetIsometric(2, 1));
			Assert.Equal(new int[] { 16, 8 }, app_.GetCellCenter(0, 0));
			// The sub-offset (1,2) adds (1 - 2) * 2 = -2 and (1 + 2) * 1 = 3 to the centre (16,8).
			Assert.Equal(new int[] { 14, 11 }, app_.GetCellCenter(0, 0, 1, 2));
			for (int yi = -3; yi <= 3; ++yi)
			{
				for (int xi = -3; xi <= 3; ++xi)
				{
					int[] center = (int[])app_.GetCellCenter(xi, yi).Clone();
					Assert.Equal(new int[] { xi, yi }, app_.GetCellLocation(center[0], center[1]));
					// A point 3 right of and 1 above the centre still lies in the same cell.
					Assert.Equal(new int[] { xi, yi }, app_.GetCellLocation(center[0] + 3, center[1] - 1));
				}
			}
		}

		[Fact]
		public void TopViewAndCrossPoints()
		{
			Assert.Equal(new int[] { 10, 1 }, app_.TransormTopView(4, 3));
			Assert.Equal(new int[] { 4, 3 }, app_.TransormIsometricView(10, 1));
			Assert.Equal(new int[] { 5, 2 }, app_.GetCrossPoint(0, 0, 4, 3, true));
			// The flag picks one of the two cross points, and the overload without it returns
			// both, true first.
			Assert.Equal(new int[] { -1, 0 }, app_.GetCrossPoint(0, 0, 4, 3, false));
			int[][] both = app_.GetCrossPoint(0, 0, 4, 3);
			Assert.Equal(new int[] { 5, 2 }, both[0]);
			Assert.Equal(new int[] { -1, 0 }, both[1]);
		}

		[Fact]
		public void RotatePointTurnsAQuarterPerDirection()
		{
			Assert.Equal(new int[] { 1, 2 }, app_.RotatePoint(1, 2, 0));
			Assert.Equal(new int[] { -2, 1 }, app_.RotatePoint(1, 2, 1));
			Assert.Equal(new int[] { -1, -2 }, app_.RotatePoint(1, 2, 2));
			Assert.Equal(new int[] { 2, -1 }, app_.RotatePoint(1, 2, 3));
			// Direction 7 acts as 3, since turns repeat every four.
			Assert.Equal(new int[] { 2, -1 }, app_.RotatePoint(1, 2, 7));
		}
	}
}
