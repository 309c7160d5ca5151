namespace data
{
	public class EventData
	{
		//会話
		public static int SCR_TALK = 6;
		//企画
		public static int SCR_PLAN = 20;

		//条件: 所持金がn以上
		public static int TERM_MONEY = 0;

		public int[][] execsScript_;
	}
}
