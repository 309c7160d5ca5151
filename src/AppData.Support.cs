using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;
using data;
using form;
using game;
using java.util;

namespace main
{
	public partial class AppData : SaveRecorder
	{
		/// <summary>
		/// Gives every id that is read its number: a group closed by _END is numbered in
		/// declaration order from 0, elsewhere each name read gets its place in its group.
		/// </summary>
		static AppData()
		{
			//リソースID
			RES_XLS = 0; RES_COM = 1; RES_TITLE = 2; RES_EVENT = 3; RES_SOUND = 4; RES_RESIDENT = 5;
			RES_CHIP = 6; RES_GUIDE = 7; RES_SEASON_CHIP = 8; RES_CAMERA = 9; RES_GAME = 10; RES_MAP = 11;
			RES_BODY = 12; RES_HEAD = 13; RES_END = 14;
			//システムデータプロパティ
			SYSSAVEP_END = 0;
			//システムデータInt
			SYSSAVEI_VER = 0; SYSSAVEI_FLAG = 1; SYSSAVEI_DLCNT = 2; SYSSAVEI_BGM_LEVEL = 3;
			SYSSAVEI_SE_LEVEL = 4; SYSSAVEI_REGIST_WAIT = 5; SYSSAVEI_SAVE1_DATE = 6;
			SYSSAVEI_SAVE2_DATE = 7; SYSSAVEI_AUTO1_DATE = 8; SYSSAVEI_AUTO2_DATE = 9;
			SYSSAVEI_CURRENT_SAVE = 10; SYSSAVEI_OPEN_HIGHSPEED = 11; SYSSAVEI_AZALEA = 12;
			SYSSAVEI_LANTERN = 13; SYSSAVEI_BAMBOO = 14; SYSSAVEI_MAPLE = 15; SYSSAVEI_UME = 16;
			SYSSAVEI_LAKE = 17; SYSSAVEI_VIPROOM = 18; SYSSAVEI_SCREEN_ORIENTATION = 19;
			SYSSAVEI_CURRENCY = 20; SYSSAVEI_PADMODE = 21; SYSSAVEI_END = 22;
			//システムデータLong
			SYSSAVEL_HIGHSCORE = 0; SYSSAVEL_NET_HIGHSCORE = 1; SYSSAVEL_MONEY_HIGHSCORE = 2;
			SYSSAVEL_MONEY_NET_HIGHSCORE = 3; SYSSAVEL_END = 4;
			//システムデータUTF8
			SYSSAVES_HIGHSCORE_NAME = 0; SYSSAVES_MONEY_HIGHSCORE_NAME = 1; SYSSAVES_SAVE1_NAME = 2;
			SYSSAVES_SAVE2_NAME = 3; SYSSAVES_SAVE1_MONEY = 4; SYSSAVES_SAVE2_MONEY = 5;
			SYSSAVES_AUTO1_NAME = 6; SYSSAVES_AUTO2_NAME = 7; SYSSAVES_AUTO1_MONEY = 8;
			SYSSAVES_AUTO2_MONEY = 9; SYSSAVES_ERROR = 10; SYSSAVES_END = 11;
			//システムデータBYTEARY
			SYSSAVEB_CHARAS = 0; SYSSAVEB_COMBINATIONS = 1; SYSSAVEB_EFFICACIES = 2;
			SYSSAVEB_POPULARITY = 3; SYSSAVEB_EFFICACIES_MALE = 4; SYSSAVEB_EFFICACIES_FEMALE = 5;
			SYSSAVEB_END = 6;
			//セーブデータプロパティ
			SAVEP_EVENT_NUM = 0; SAVEP_END = 1;
			//セーブデータInt
			SAVEI_YEAR = 0; SAVEI_MONTH = 1; SAVEI_WEEK = 2; SAVEI_TIME = 3; SAVEI_CURSOR_X = 4;
			SAVEI_CURSOR_Y = 5; SAVEI_FLAG = 6; SAVEI_UPDATEITEM_WAIT = 7; SAVEI_RIDE_TALK_CHARA = 8;
			SAVEI_MAIN_BGM_GRADE = 9; SAVEI_QUALITY = 10; SAVEI_GAME_SPEED = 11; SAVEI_BUILD_HINT = 12;
			SAVEI_ENDING = 13; SAVEI_HUMAN_COUNT = 14; SAVEI_CUSTOMER_WAIT = 15; SAVEI_LAMP_FRAME = 16;
			SAVEI_UPDATEPLAN_WAIT = 17; SAVEI_CHECKIN_TIME_COUNT = 18; SAVEI_UPDATE_INVEST_WAIT = 19;
			SAVEI_RACK_MONEY_COUNT = 20; SAVEI_DAY_LODGING_CUSTOMERS = 21;
			SAVEI_TOTAL_LODGING_CUSTOMERS = 22; SAVEI_TOTAL_SAMEDAY_CUSTOMERS = 23; SAVEI_LODGING_BOOM = 24;
			SAVEI_SAMEDAY_BOOM = 25; SAVEI_SAMEDAY_BOOM_WAIT = 26; SAVEI_UPDATE_FIND_INVEST = 27;
			SAVEI_UPDATE_FIND_INVEST_NUM = 28; SAVEI_RACK_ROOM = 29; SAVEI_NOTICE_GUIDE = 30;
			SAVEI_ARRIVAL_NUM = 31; SAVEI_FACILITY_ID = 32; SAVEI_BEST_EFFICACY = 33; SAVEI_BEST_MOOD = 34;
			SAVEI_ARRIVAL_MAX = 35; SAVEI_ARRIVAL_SPEED = 36; SAVEI_SAVEDATA_VERSION = 37;
			SAVEI_NEXT_GUIDEBOOK_MONTH = 38; SAVEI_TICKET = 39; SAVEI_END = 40;
			//セーブデータLong
			SAVEL_MONEY = 0; SAVEL_END = 1;
			//セーブデータString
			SAVES_NAME = 0; SAVES_LODGING = 1; SAVES_GUIDE_POINTS = 2; SAVES_BODYS = 3;
			SAVES_BEST_EFFICACY = 4; SAVES_BEST_MOOD = 5; SAVES_END = 6;
			//セーブデータByteAry
			SAVEB_HUMANS = 0; SAVEB_DELAY_EVENTS = 1; SAVEB_HAVE_CHIPS = 2; SAVEB_MAP = 3; SAVEB_CHARAS = 4;
			SAVEB_STOCK = 5; SAVEB_ITEMS = 6; SAVEB_RECORD = 7; SAVEB_CUSTOMER_SLOT = 8;
			SAVEB_CUSTOMER_TASK = 9; SAVEB_RESERVE = 10; SAVEB_CHIP_MODELS = 11; SAVEB_GUIDE_BOOK = 12;
			SAVEB_INVESTS = 13; SAVEB_GUIDEBOOKS = 14; SAVEB_POPUP_BUFFER = 15; SAVEB_LOG = 16;
			SAVEB_STRTBLE = 17; SAVEB_BRIRILIN_SERVICE = 18; SAVEB_END = 19;
			//ポップアップメッセージ
			PMSG_LAYOUT = 0; PMSG_INTARY = 1; PMSG_ARG = 2; PMSG_END = 3;
			//ポップアップメッセージ数値
			PMSGINT_START = 0; PMSGINT_ID = 1; PMSGINT_LENGTH = 2; PMSGINT_KEY = 3; PMSGINT_WAIT = 4;
			PMSGINT_IS_ANIMATION = 5; PMSGINT_CHARACTER = 6; PMSGINT_END = 7;
			//経路探索用データ
			NODE_COST = 0; NODE_HCOST = 1; NODE_X = 2; NODE_Y = 3; NODE_FROM_X = 4; NODE_FROM_Y = 5;
			NODE_FIX = 6; NODE_QUEUE = 7; NODE_END = 8;
			//ゲームオブジェクトプール
			GOBJP_TYPE = 0; GOBJP_ID = 1; GOBJP_DEPTH = 2; GOBJP_SEB = 3; GOBJP_FRAME = 4; GOBJP_X = 5;
			GOBJP_Y = 6; GOBJP_DARK = 7; GOBJP_LAYER = 8; GOBJP_END = 9;
			//フォームID
			FORMID_BOOT = 0; FORMID_TITLE = 1; FORMID_GAME = 2; FORMID_SUB = 4;
			//共通リソース: resCom_
			RESCOM_SEB_ICON = 13; RESCOM_SEB_NOTICE = 15; RESCOM_SEB_NUM10 = 23;
			RESCOM_SEB_POPULARITY = 53; RESCOM_SEB_UP = 57;
			//人物スキン: resBody_
			RESBODY_POPUP = 40;
			//BGMリソース: resSound_
			RESSOUND_SND_TITLE = 0; RESSOUND_SND_MAIN1 = 1; RESSOUND_SND_MAIN2 = 2; RESSOUND_SND_MAIN3 = 3;
			BGM = new int[] { RESSOUND_SND_TITLE, RESSOUND_SND_MAIN1, RESSOUND_SND_MAIN2, RESSOUND_SND_MAIN3 };
			//SAVEI_FLAGのビット
			FLAG_MERCHANT = 1 << 1; FLAG_INVEST = 1 << 2;
			//建設チップモデル
			CHIP_LOBBY_ENTRANCE = 38;
			//ポップアップ
			POPUP_ASSIST = 0; POPUP_MERCHANT = 2; POPUP_CHARA = 3; POPUP_HUMAN = 4;
			POPSPEED = 5;
			POPLENGTH = 60;

			defSysSaveP_ = new Property[SYSSAVEP_END];
			defSysSaveI_ = new int[SYSSAVEI_END];
			defSysSaveL_ = new long[SYSSAVEL_END];
			defSysSaveS_ = new string[SYSSAVES_END];
			defSysSaveB_ = new byte[SYSSAVEB_END][];
			defSaveP_ = new Property[SAVEP_END];
			defSaveI_ = new int[SAVEI_END];
			defSaveL_ = new long[SAVEL_END];
			defSaveS_ = new string[SAVES_END];
			defSaveB_ = new byte[SAVEB_END][];

			//左回り: 方向1は方向0の1/4回転
			DIRECT1 = new int[][] { new int[] { 1, 0 }, new int[] { 0, 1 }, new int[] { -1, 0 }, new int[] { 0, -1 } };
			//一直線に並ぶ行列
			QUEUE_OFFSET = new int[][][]
			{
				new int[][] { new int[] { 0, 0 }, new int[] { 1, 0 }, new int[] { 2, 0 }, new int[] { 3, 0 }, new int[] { 4, 0 } },
			};
			QUEUE_DISTANCE = 4;

			random = new JRandom();
			adjustMapChip_cost = new int[0];
			adjustLinkedBuildings_tcost = new int[0];
			adjustLinkedBuildings_mapchips = new MapChip[0];
		}

		public static AppData GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new AppData();
			}
			return instance_;
		}

		public static int ClampMin(int v, int min)
		{
			return v < min ? min : v;
		}

		public static int ClampMax(int v, int max)
		{
			return v > max ? max : v;
		}

		public static long Clamp(long v, long min, long max)
		{
			return v < min ? min : v > max ? max : v;
		}

		public void Push(SubForm form)
		{
			FormManager.GetInstance().Push(form);
		}

		/// <summary>
		/// Draws the part (sx, sy, sw, sh) of a resCom_ frame stretched to (w, h); -1 stands for
		/// the frame's own origin or size.
		/// </summary>
		public void DrawSebScale(Graphics g, int x, int y, int w, int h, Seb seb, int frame, int sx, int sy, int sw, int sh)
		{
			int[] sprite = seb.GetSprite(frame, 0);
			sw = sw == -1 ? sprite[4] : sw;
			sh = sh == -1 ? sprite[5] : sh;
			w = w == -1 ? sprite[4] : w;
			h = h == -1 ? sprite[5] : h;
			g.DrawImage(resCom_.img, sprite[0] + ClampMin(sx, 0), sprite[1] + ClampMin(sy, 0), sw, sh, x + sprite[2], y + sprite[3], w, h);
		}

		/// <summary>
		/// Draws a person standing at (x, y): the body pose, and the character's head on top of it.
		/// </summary>
		public void DrawHuman(Graphics g, int x, int y, int body, int frame, int type, data.Character character)
		{
			int[] bodySprite = resBody_.seb[body].GetSprite(frame, 0);
			resBody_.DrawSeb(g, x - bodySprite[4] / 2, y - bodySprite[5], body, frame);
			int[] headSprite = resHead_.seb[character.head_].GetSprite(frame, 0);
			resHead_.DrawSeb(g, x - headSprite[4] / 2, y - bodyHeadHeight_[body] - headSprite[5], character.head_, frame);
		}

		/// <summary>
		/// Starts drawing the popup band, clipped to the game width.
		/// </summary>
		public Graphics BeginTempRender(Graphics g)
		{
			g.ClipRect(0, 0, surface.GameView.GetInstance().GetGameWidth(), UnityEngine.Screen.height, false);
			return g;
		}

		public void EndTempRender(Graphics g, int height)
		{
			g.PopClip();
		}

		/// <summary>
		/// Runs one script line: the talk command opens a talk form and returns it; any other
		/// command does nothing here.
		/// </summary>
		public SubForm ExecuteScript(int[] line, bool popup, string args, int[] argi, int[][] script)
		{
			if (line[0] != EventData.SCR_TALK)
			{
				return null;
			}
			SubForm sub = new SubForm(SubForm.TYPE_TALK);
			sub.message_ = MyFormBase.LT(eventMsgs_[line[1]], args);
			sub.chara_ = 2 < line.Length ? line[2] : save_.ints[SAVEI_RIDE_TALK_CHARA];
			Push(sub);
			return sub;
		}

		/// <summary>
		/// True when every term holds; no terms always hold.
		/// </summary>
		public bool CheckTermScript(int[][] terms)
		{
			for (int i = 0; terms != null && i < terms.Length; ++i)
			{
				if (terms[i][0] == EventData.TERM_MONEY && save_.lngs[SAVEL_MONEY] < terms[i][1])
				{
					return false;
				}
			}
			return true;
		}

		public int GetDelayId(int[][] script)
		{
			for (int i = 0; i < eventData_.Length; ++i)
			{
				if (eventData_[i].execsScript_ == script)
				{
					return i;
				}
			}
			return -1;
		}

		public void AddPopupScriptBuffer(int[] line, int chara, int[] argi)
		{
			popupScriptBuffer_.AddElement(new object[] { line, chara, argi });
		}

		/// <summary>
		/// Once a frame: counts the delayed events down and goes on with each one that is due.
		/// </summary>
		public void UpdateDelayEvents()
		{
			// Events queued while this runs wait for the next frame.
			int num = delayEvents_.Size();
			for (int i = 0, index = 0; i < num; ++i)
			{
				DelayEvent delay = (DelayEvent)delayEvents_.ElementAt(index);
				delay.wait_ = ClampMin(delay.wait_ - 1, 0);
				if (0 < delay.wait_ || (delay.hour_ != -1 && delay.hour_ != save_.ints[SAVEI_TIME] / 3600))
				{
					++index;
					continue;
				}
				delayEvents_.RemoveElementAt(index);
				save_.ints[SAVEI_RIDE_TALK_CHARA] = delay.chara_;
				int[][] script = delay.id_ == -1 ? null : eventData_[delay.id_].execsScript_;
				ExecuteScript(script, true, delay.args_, delay.argi_, delay.line_);
			}
		}

		/// <summary>
		/// Once a frame: runs the next buffered script line when no popup message shows.
		/// </summary>
		public void UpdatePopupScriptBuffer()
		{
			if (0 < popupMessages_.Size() || popupScriptBuffer_.Size() == 0)
			{
				return;
			}
			object[] buffer = (object[])popupScriptBuffer_.ElementAt(0);
			popupScriptBuffer_.RemoveElementAt(0);
			if ((int)buffer[1] != -1)
			{
				save_.ints[SAVEI_RIDE_TALK_CHARA] = (int)buffer[1];
			}
			ExecuteScript((int[])buffer[0], true, save_.strs[SAVES_NAME], (int[])buffer[2], null);
		}

		/// <summary>
		/// The chips reachable on the route map, nearest first.
		/// </summary>
		public MapChip[] AdjustPreferenceChips(MapChip[] mapchips, int[][][] routeMap, int type, bool includeConstruction)
		{
			return AdjustLinkedMapChip(mapchips, routeMap, includeConstruction);
		}
	}
}
