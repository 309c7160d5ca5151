using game;
using main;

namespace form
{
	/// <summary>
	/// A form over the game: a menu, a talk or a notice.
	/// </summary>
	public class SubForm : MyFormBase
	{
		public static int TYPE_NEW_EFFICACY = 0;
		public static int TYPE_TALK = 1;
		public static int TYPE_MENU = 2;

		public int type_;
		//新しく見つかった効能
		public data.EfficacyData efficacy_;
		//会話: 話すキャラと文
		public int chara_;
		public string message_;
		//閉じた後に続けるスクリプト
		public DelayEvent delayEvent_;

		public SubForm(int type)
			: base(AppData.FORMID_SUB)
		{
			type_ = type;
		}

		public bool IsMenu()
		{
			return type_ == TYPE_MENU;
		}

		public override void OnPop()
		{
			if (delayEvent_ != null)
			{
				AppData.GetInstance().delayEvents_.AddElement(delayEvent_);
			}
		}
	}
}
