/*
 * Tests route search and nearest-first selection on a small road map. The constructor lays out the
 * road, then builds `route_` from (0,1), and every test reads that one grid. Cells are indexed
 * `[y][x]`. Each route node is an int array read through the `AppData.NODE_*` indexes.
 */
using System.Linq;
using data;
using game;
using main;
using Xunit;

namespace tests
{
	/// <summary>
	/// A walkable road along row 1 from (0,1) to (5,1), then down column 5 to (5,4).
	/// </summary>
	public class RouteTests : GameTest
	{
		/// <summary>
		/// Map cells indexed `[y][x]`, shared with the app's map so edits here change what the app
		/// sees.
		/// </summary>
		private readonly MapChip[][] cells_;
		private readonly int[][][] route_;

		public RouteTests()
		{
			// Model 0 is the only walkable chip. Model 1 gives buildings a 2x2 footprint.
			app_.chipModels_ = new ChipModel[]
			{
				new ChipModel { flags_ = ChipModel.FLAG_WALK },
				new ChipModel { sizeWidth_ = 2, sizeHeight_ = 2 },
			};
			cells_ = app_.map_.mapchips_;
			for (int i = 0; i <= 5; ++i)
			{
				cells_[1][i].modelId_ = 0;
			}
			for (int i = 2; i <= 4; ++i)
			{
				cells_[i][5].modelId_ = 0;
			}
			// Built after the road is laid, so later building edits do not change these costs.
			route_ = app_.map_.GetRouteMap(0, 1);
		}

		/// <summary>
		/// Marks the 2x2 footprint ending at (xi,yi). For example, (7,3) covers x 6..7 and y 2..3,
		/// matching model 1's size.
		/// </summary>
		private Building Build(int xi, int yi, bool constructing)
		{
			Building building = new Building { xi_ = xi, yi_ = yi, modelId_ = 1, constructing_ = constructing };
			for (int y = yi - 1; y <= yi; ++y)
			{
				for (int x = xi - 1; x <= xi; ++x)
				{
					cells_[y][x].building_ = building;
				}
			}
			return building;
		}

		/// <summary>
		/// Renders chips as "x,y" pairs so whole ordered results compare as one string.
		/// </summary>
		private static string Cells(MapChip[] chips)
		{
			return string.Join(" ", chips.Select(c => c.xi_ + "," + c.yi_));
		}

		[Fact]
		public void RouteMapCountsStepsOverWalkableCells()
		{
			int[] end = route_[4][5];
			// Cost 8 is 5 steps along row 1 to (5,1), then 3 down column 5.
			Assert.Equal(8, end[AppData.NODE_COST]);
			Assert.Equal(new int[] { 5, 3 }, new int[] { end[AppData.NODE_FROM_X], end[AppData.NODE_FROM_Y] });
			Assert.Equal(1, end[AppData.NODE_FIX]);
			Assert.Equal(0, route_[1][0][AppData.NODE_COST]);
			Assert.Equal(int.MaxValue, route_[0][0][AppData.NODE_COST]);
			Assert.Equal(int.MaxValue, route_[2][4][AppData.NODE_COST]);
		}

		[Fact]
		public void NeighbourNodesNearestFirst()
		{
			// From (4,2) the walkable neighbours are (4,1) at cost 4 and (5,2) at cost 6.
			Assert.Same(route_[1][4], app_.GetNearNeighborNode(route_, 4, 2));
			Assert.Same(route_[2][5], app_.GetNearNeighborNode(route_, 4, 2, route_[2][5]));
			Assert.Null(app_.GetNearNeighborNode(route_, 9, 9));
			Assert.Equal(new int[][] { route_[1][4], route_[2][5] }, app_.GetNeighborNodeList(route_, 4, 2));
			Assert.Empty(app_.GetNeighborNodeList(route_, 0, 15));
		}

		[Fact]
		public void ChipsReachableFromAHumanNearestFirst()
		{
			cells_[0][3].building_ = new Building { xi_ = 3, modelId_ = 1, constructing_ = true };
			int[] center = app_.GetCellCenter(0, 1);
			Human human = new Human { x_ = center[0], y_ = center[1] };
			MapChip[] chips = { cells_[0][3], cells_[4][6], cells_[2][4], cells_[10][10], null, cells_[0][1] };
			// Order follows cost along the road: (1,0) beside (1,1), then (4,2) beside (4,1), then
			// (6,4) beside (5,4). The null and unreachable (10,10) are dropped. (3,0), which holds
			// a building under construction, appears only when the flag is true.
			Assert.Equal("1,0 4,2 6,4", Cells(app_.AdjustPreferenceChips(chips, human, false)));
			Assert.Equal("1,0 3,0 4,2 6,4", Cells(app_.AdjustPreferenceChips(chips, route_, Human.TYPE_CUSTOMER, true)));
		}

		[Fact]
		public void BuildingsGiveEachReachableFootprintCellOnce()
		{
			Building shop = Build(7, 3, false);
			Building site = Build(7, 1, true);
			Assert.Same(site, cells_[1][7].GetBuilding(true));
			Assert.Null(cells_[1][7].GetBuilding());
			// Only footprint cells touching column 5 are reachable, and the repeated shop and the
			// null add nothing. The site under construction counts only with the flag true, giving
			// (6,1) beside (5,1).
			Assert.Equal("6,2 6,3", Cells(app_.AdjustLinkedBuildings(new Building[] { shop, null, shop, site }, route_, false)));
			Assert.Equal("6,1 6,2 6,3", Cells(app_.AdjustLinkedBuildings(new Building[] { site, shop }, route_, true)));
			Assert.Empty(app_.AdjustLinkedBuildings(null, route_, false));
		}
	}
}
