/*
 * Declares a form that only passes FORMID_TITLE to MyFormBase.
 */
namespace form
{
	public class TitleForm : MyFormBase
	{
		public TitleForm()
			: base(main.AppData.FORMID_TITLE)
		{
		}
	}
}
