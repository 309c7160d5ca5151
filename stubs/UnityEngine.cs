// Stand-in for the game engine (Unity): only the base class the engine calls and the screen size
// that the host sets. The engine itself is not rebuilt.
namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}
}
