/*
 * Holds one investment's id, name, cost, update interval, inviting character, client, and term and
 * find scripts, plus a state that ChangeState overwrites.
 */
namespace data
{
	public class InvestData
	{
		public static int STATE_UNFINDED = 0;
		public static int STATE_FINDED = 1;

		public static int UPDATE_NONE = 0;

		public int id_;
		public string name_;
		public int state_;
		public int updateInterval_;
		public long cost_;
		//招待キャラ、-1ならclient_
		public int inviteChara_ = -1;
		public int client_;
		public int[][] termsScript_;
		public int[][] findScript_;

		public void ChangeState(int state)
		{
			state_ = state;
		}
	}
}
