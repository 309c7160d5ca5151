/*
 * Declares a form that only passes FORMID_GAME to MyFormBase.
 */
namespace form
{
	public class GameForm : MyFormBase
	{
		public GameForm()
			: base(main.AppData.FORMID_GAME)
		{
		}
	}
}
