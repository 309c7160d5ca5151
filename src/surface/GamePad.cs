/*
 * Reads the pad mode, such as MODE_OVERLAP, from the SYSSAVEI_PADMODE int of AppData's system
 * save.
 */
using main;

namespace surface
{
	public class GamePad
	{
		//ソフトキーと画面が重なる
		public static int MODE_OVERLAP = 1;

		private static readonly GamePad instance_ = new GamePad();

		public static GamePad GetInstance()
		{
			return instance_;
		}

		public int GetMode()
		{
			AppData app = AppData.GetInstance();
			return app.sysSave_.ints[AppData.SYSSAVEI_PADMODE];
		}
	}
}
