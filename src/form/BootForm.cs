/*
 * Declares a form that only passes FORMID_BOOT to MyFormBase.
 */
namespace form
{
	public class BootForm : MyFormBase
	{
		public BootForm()
			: base(main.AppData.FORMID_BOOT)
		{
		}
	}
}
