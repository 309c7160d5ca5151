/*
 * Holds one item's data and found state. Check tests the item's own flags, while CheckCategory
 * tests the flags of its category in the shared AppData.
 */
using bririlin.unity.util;

namespace data
{
	public class ItemData
	{
		public static int STATE_UNFINDED = 0;
		public static int STATE_FINDED = 1;

		public static int FLAG_ARRIVAL = 1;

		public string name_;
		public int state_;
		public int findTiming_;
		public int saleNum_;
		public int[][] termsScript_;
		public int[][] execsScript_;
		public int flags_;
		public int category_;

		public void ChangeState(int state)
		{
			state_ = state;
		}

		public bool Check(int flag)
		{
			return BitUtil.Check(flags_, flag);
		}

		public bool CheckCategory(int flag)
		{
			// category_ must be a valid index into categoryData_, or the array access throws.
			return BitUtil.Check(main.AppData.GetInstance().categoryData_[category_].flags_, flag);
		}
	}
}
