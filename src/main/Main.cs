/*
 * Sets up the shared AppData once, then drives it every frame. Start builds the resource managers
 * and takes each body skin's head height from its first sprite. It creates the system and game
 * save properties from the default arrays, empties every data table and queue, and makes a 16 by
 * 16 map. Update runs the popup, delayed event, buffered script and passive script steps in that
 * order. Draw hands the screen height to the popup drawing.
 */
using bririlin.unity.ui;
using bririlin.unity.util;
using java.util;
using UnityEngine;

namespace main
{
	/// <summary>
	/// The class the engine calls: Start once, then Update and Draw every frame.
	/// </summary>
	public class Main : MonoBehaviour
	{
		//鳴っているジングル
		public static Sound jingle_;

		public static void SetJingle(Sound jingle)
		{
			jingle_ = jingle;
		}

		public void Start()
		{
			AppData app = AppData.GetInstance();
			// 絵と音は無い: 空のプレースホルダ (74 RESCOM_SEB, 46 RESBODY, 16 RESSOUND)
			app.resCom_ = new ResourceManager("com", 74, 50, 16, 16, 0);
			app.resBody_ = new ResourceManager("body", 46, 8, 16, 24, 0);
			app.resHead_ = new ResourceManager("head", 8, 8, 16, 16, 0);
			app.resSound_ = new ResourceManager("sound", 0, 0, 0, 0, 16);
			// 頭は体の上に乗る
			app.bodyHeadHeight_ = new int[app.resBody_.seb.Length];
			// DrawHuman places the head this many pixels above the body's foot point, so this
			// array must be filled before any person is drawn.
			for (int i = 0; i < app.bodyHeadHeight_.Length; ++i)
			{
				app.bodyHeadHeight_[i] = app.resBody_.seb[i].GetSprite(0, 0)[5];
			}
			app.sysSave_ = new Property(AppData.defSysSaveI_, AppData.defSysSaveL_, AppData.defSysSaveS_);
			app.save_ = new Property(AppData.defSaveI_, AppData.defSaveL_, AppData.defSaveS_);

			app.eventData_ = new data.EventData[0];
			app.eventNum_ = new int[0];
			app.eventMsgs_ = new string[0];
			app.itemData_ = new data.ItemData[0];
			app.investData_ = new data.InvestData[0];
			app.efficacyData_ = new data.EfficacyData[0];
			app.categoryData_ = new data.CategoryData[0];
			app.characters_ = new data.Character[0];
			app.chipModels_ = new data.ChipModel[0];
			app.delayEvents_ = new Vector();
			app.humans_ = new Vector();
			app.popupScriptBuffer_ = new Vector();
			app.map_ = new game.Map(16, 16);

			surface.GameView.GetInstance().width_ = Screen.width;
			surface.GameView.GetInstance().sideSoftWidth_ = 0;
		}

		public void Update()
		{
			AppData app = AppData.GetInstance();
			app.UpdatePopupMessage();
			app.UpdateDelayEvents();
			app.UpdatePopupScriptBuffer();
			app.UpdatePassiveScript();
			// Drops the jingle reference once its state is anything other than 2.
			if (jingle_ != null && jingle_.GetState() != 2)
			{
				jingle_ = null;
			}
		}

		/// <summary>
		/// Draws the popup band at the bottom of the screen.
		/// </summary>
		public void Draw(Graphics g)
		{
			AppData.GetInstance().DrawPopupMessage(g, Screen.height);
		}
	}
}
