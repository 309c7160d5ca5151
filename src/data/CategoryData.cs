/*
 * Declares a category that holds bit flags, which ItemData.CheckCategory tests.
 */
namespace data
{
	public class CategoryData
	{
		public static int FLAG_SALE = 1;

		public int flags_;
	}
}
