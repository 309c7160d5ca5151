/*
 * Declares an efficacy whose state ChangeState sets to unfound or found.
 */
namespace data
{
	public class EfficacyData
	{
		public static int STATE_UNFINDED = 0;
		public static int STATE_FINDED = 1;

		public int state_;

		public void ChangeState(int state)
		{
			state_ = state;
		}
	}
}
