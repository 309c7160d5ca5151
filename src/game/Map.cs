/*
 * Builds a grid of cells, one MapChip per (x, y), and searches routes over it breadth first.
 * GetRouteMap fills a new node grid on each call rather than writing into the cells. Its step
 * counts and back-links let a caller walk from any reached cell back to the start. Only cells
 * whose chip model carries FLAG_WALK are entered, and a cell with no model is never walkable.
 */
using System.Collections.Generic;
using data;
using main;

namespace game
{
	/// <summary>
	/// The isometric map of cells, mapchips_[y][x].
	/// </summary>
	public class Map
	{
		//半セルの大きさ(2:1)
		public static int STEP_X = 16;
		public static int STEP_Y = 8;

		public MapChip[][] mapchips_;

		public Map(int width, int height)
		{
			mapchips_ = new MapChip[height][];
			for (int y = 0; y < height; ++y)
			{
				mapchips_[y] = new MapChip[width];
				for (int x = 0; x < width; ++x)
				{
					mapchips_[y][x] = new MapChip(x, y);
				}
			}
		}

		/// <summary>
		/// Route search from (xi, yi) over walkable cells: NODE_COST is the steps from the start
		/// (int.MaxValue where unreachable) and NODE_FROM_X/Y the cell it came from.
		/// </summary>
		public int[][][] GetRouteMap(int xi, int yi)
		{
			int[][][] nodes = new int[mapchips_.Length][][];
			for (int y = 0; y < nodes.Length; ++y)
			{
				nodes[y] = new int[mapchips_[y].Length][];
				for (int x = 0; x < nodes[y].Length; ++x)
				{
					int[] node = nodes[y][x] = new int[AppData.NODE_END];
					node[AppData.NODE_COST] = int.MaxValue;
					node[AppData.NODE_X] = x;
					node[AppData.NODE_Y] = y;
					node[AppData.NODE_FROM_X] = -1;
					node[AppData.NODE_FROM_Y] = -1;
				}
			}
			// The start cell is not checked for walkability, and an xi or yi outside the grid
			// throws.
			nodes[yi][xi][AppData.NODE_COST] = 0;
			// 幅優先: 一歩ずつ同じコストなので、先に入ったものから確定する
			Queue<int[]> open = new Queue<int[]>();
			open.Enqueue(nodes[yi][xi]);
			while (open.Count > 0)
			{
				int[] node = open.Dequeue();
				node[AppData.NODE_FIX] = 1;
				for (int i = 0; i < AppData.DIRECT1.Length; ++i)
				{
					int nx = node[AppData.NODE_X] + AppData.DIRECT1[i][0];
					int ny = node[AppData.NODE_Y] + AppData.DIRECT1[i][1];
					// Each row's own length bounds x, so neighbours that fall off the grid at its
					// edges are dropped.
					if (ny < 0 || nodes.Length <= ny || nx < 0 || nodes[ny].Length <= nx)
					{
						continue;
					}
					int[] next = nodes[ny][nx];
					// Any cost other than int.MaxValue marks a cell that is already queued.
					// Because every step costs 1, that first cost is the least, so a cell two
					// steps away keeps cost 2.
					if (next[AppData.NODE_COST] != int.MaxValue || !mapchips_[ny][nx].Check(ChipModel.FLAG_WALK))
					{
						continue;
					}
					next[AppData.NODE_COST] = node[AppData.NODE_COST] + 1;
					next[AppData.NODE_FROM_X] = node[AppData.NODE_X];
					next[AppData.NODE_FROM_Y] = node[AppData.NODE_Y];
					open.Enqueue(next);
				}
			}
			return nodes;
		}
	}
}
