namespace game
{
	/// <summary>
	/// A script to go on with at line_ of event id_ once wait_ frames have passed (and, unless
	/// hour_ is -1, at that game hour).
	/// </summary>
	public class DelayEvent
	{
		public int id_;
		public int line_;
		public int wait_;
		public int hour_;
		public int chara_;
		public string args_;
		public int[] argi_;

		public DelayEvent(int id, int line, int wait, int hour, int chara, string args, int[] argi)
		{
			id_ = id;
			line_ = line;
			wait_ = wait;
			hour_ = hour;
			chara_ = chara;
			args_ = args;
			argi_ = argi;
		}
	}
}
