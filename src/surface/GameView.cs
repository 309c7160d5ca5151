namespace surface
{
	/// <summary>
	/// The game's drawing area: its width and the side soft keys' width.
	/// </summary>
	public class GameView
	{
		private static readonly GameView instance_ = new GameView();

		public int width_;
		public int sideSoftWidth_;

		public static GameView GetInstance()
		{
			return instance_;
		}

		public int GetGameWidth()
		{
			return width_;
		}

		public int GetSideSoftWidth()
		{
			return sideSoftWidth_;
		}
	}
}
