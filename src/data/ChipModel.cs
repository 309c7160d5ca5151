namespace data
{
	/// <summary>
	/// A kind of map chip or building.
	/// </summary>
	public class ChipModel
	{
		public static int FLAG_WALK = 1;

		public int flags_;
		//行列の並び位置
		public int[][] placements_;
		//AppData.QUEUE_OFFSETのインデックス
		public int queueType_;
		public int sizeWidth_;
		public int sizeHeight_;
	}
}
