/*
 * Holds the shared state of the game application. A few compile-time object-type constants come
 * first, then a long run of static int fields grouped by prefix that act as identifiers and
 * indices: forms, resource files and sets, images, sounds, soft keys, save-data slots, events, map
 * chips, window sizes, report kinds and speech bubbles. Instance fields hold the loaded resource
 * managers, the system and game save properties, the map and the loaded data tables. Static
 * members are one copy for the whole process, instance members belong to each AppData object, and
 * every partial declaration of AppData shares them all. Apart from the const fields, no
 * declaration here gives a value, so each field holds its default (0, false or null) until it is
 * assigned. System and game save data are both split into property, int, long, string and
 * byte-array groups, each with its own *_END member and default array.
 */
using java.util;
using form;
using game;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace main
{

/**
 *	アプリデータ
 */
public partial class AppData : SaveRecorder {

	//GameObject識別子
	public const int GOBJTYPE_FUKIDASHI = 0;
	/// <summary>
	/// These object-type identifiers are const, so their values are copied into each caller at
	/// compile time and any change needs all using code rebuilt. Together with the zero entry above
	/// they run 1 through 9 with no gaps.
	/// </summary>
	public const int GOBJTYPE_HUMAN = 1;
	public const int GOBJTYPE_MAPCHIP = 2;
	public const int GOBJTYPE_MAPCHIP_LOW = 3;
	public const int GOBJTYPE_GAME = 4;
	public const int GOBJTYPE_COM = 5;
	public const int GOBJTYPE_SATISFACTION = 6;
	public const int GOBJTYPE_LANTERN = 7;
	public const int GOBJTYPE_CAMERA = 8;
	public const int GOBJTYPE_LODGING_NEXT = 9;
	
	/// <summary>
	/// Also a compile-time constant. At 100 it lies outside the 0 to 9 run of GOBJTYPE values, so
	/// it can never equal one of them.
	/// </summary>
	public const int ZLOW = 100;

	//インスタンス
	private static AppData instance_;
	//グラフィック行列
	private static Canvas canvas_; 

	//アプリケーションバージョン
	public static int APPLI_VERSION;
	/// <summary>
	/// Like every non-const static below, this is a single process-wide value that any code can
	/// overwrite, and it reads as 0 until assigned.
	/// </summary>
	public static int REGIST_WAIT;
	
	//フォーム
	public BootForm frmBoot_;
	/// <summary>
	/// Instance fields, one reference per form kind, so each AppData holds its own set. They stay
	/// null until assigned, and code that reaches a form through them must run after that.
	/// </summary>
	public TitleForm frmTitle_;
	public GameForm frmGame_;
	
	//フォームID
	public static int FORMID_BOOT;
	/// <summary>
	/// The FORMID values are static int rather than const or readonly, so they are set at run time.
	/// Before that they all read as 0 and cannot be told apart, so comparisons against them are
	/// only meaningful once they are assigned.
	/// </summary>
	public static int FORMID_TITLE;
	public static int FORMID_GAME;
	public static int FORMID_RANK;
	public static int FORMID_SUB;
	public static int FORMID_DEBUG;
	
	//リソースID
	public static int RES_XLS;
	/// <summary>
	/// Further down, the RSRES_ group repeats these suffixes in the same order, except that it has
	/// no CAMERA and no END member.
	/// </summary>
	public static int RES_COM;
	public static int RES_TITLE;
	public static int RES_EVENT;
	public static int RES_SOUND;
	public static int RES_RESIDENT;
	public static int RES_CHIP;
	public static int RES_GUIDE;
	public static int RES_SEASON_CHIP;
	public static int RES_CAMERA;
	public static int RES_GAME;
	public static int RES_MAP;
	public static int RES_BODY;
	public static int RES_HEAD;
	public static int RES_END;
	
	//データファイル名
	public static string[] strDatFileName_;
	//データファイル先頭DWORD
	public static int[] dateFileHead_;

	//リソースセットグループ
	public static int RS_SYSTEM;
	/// <summary>
	/// RS_SYSTEM and RS_RESOURCE head the RSSYS_ and RSRES_ groups that follow. RSFILENAMESS below
	/// is a jagged string array, so each of its rows is a separate array that can hold a different
	/// number of names or be null.
	/// </summary>
	public static int RS_RESOURCE;

	//リソースセット: AppData.RS_SYSTEM
	public static int RSSYS_SYSSAVE;
	/// <summary>
	/// The two manual sets (SAVE1, SAVE2) and the two automatic sets (AUTO1, AUTO2) recur by name
	/// in SYSSAVEI_*_DATE and in SYSSAVES_*_NAME and SYSSAVES_*_MONEY.
	/// </summary>
	public static int RSSYS_SAVE1;
	public static int RSSYS_SAVE2;
	public static int RSSYS_AUTO1;
	public static int RSSYS_AUTO2;

	//リソースセット: AppData.RS_RESOURCE
	public static int RSRES_XLS;
	public static int RSRES_COM;
	public static int RSRES_TITLE;
	public static int RSRES_EVENT;
	public static int RSRES_SOUND;
	public static int RSRES_RESIDENT;
	public static int RSRES_CHIP;
	public static int RSRES_GUIDE;
	public static int RSRES_SEASON_CHIP;
	public static int RSRES_GAME;
	public static int RSRES_MAP;
	public static int RSRES_BODY;
	public static int RSRES_HEAD;

	//ファイル群
	public static string[][] RSFILENAMESS ;

	//共通リソース: resCom_
	public static int RESCOM_SEB_FINGER_L;
	/// <summary>
	/// These image indices are static, while resCom_ further down is an instance field, so the same
	/// index numbers are shared by every AppData.
	/// </summary>
	public static int RESCOM_SEB_FINGER_R;
	public static int RESCOM_SEB_WNDBAR;
	public static int RESCOM_SEB_WNDCORNER;
	public static int RESCOM_SEB_GRBAR;
	public static int RESCOM_SEB_WBAR;
	public static int RESCOM_SEB_FUKITAIL;
	public static int RESCOM_SEB_PUSH;
	public static int RESCOM_SEB_BARW;
	public static int RESCOM_SEB_TITLEBAR;

	//追加
	public static int RESCOM_SEB_NUM1;
	public static int RESCOM_SEB_BTMINFOBAR;
	public static int RESCOM_SEB_RANK_ARW;
	
	//とりあえず（企画確認時点まで）公開がアイコンを使ってるけど上２つ位はゲーム側でもあったほうがいいと思う
	public static int RESCOM_SEB_ICON;
	public static int RESCOM_SEB_NEWS;
	public static int RESCOM_SEB_NOTICE;
	public static int RESCOM_SEB_MINI_ARW;
	public static int RESCOM_SEB_NUM4;
	public static int RESCOM_SEB_NUM9;

	//時計関連のパーツ追加
	public static int RESCOM_SEB_CALENDER;
	
	public static int RESCOM_SEB_MENU;
	
	public static int RESCOM_SEB_AMPM;
	public static int RESCOM_SEB_WEEK;

	public static int RESCOM_SEB_NUM10;
	
	
	//接客関連のパーツ追加
	public static int RESCOM_SEB_SMILE;
	public static int RESCOM_SEB_NUM11;
	public static int RESCOM_SEB_STAR;
	
	//カーソル画像指定用
	public static int RESCOM_SEB_CURSOR;
	public static int RESCOM_SEB_FINGER_D;

	//季節切り替えパーツ
	public static int RESCOM_SEB_SEASON;
	
	//ボトムバー
	public static int RESCOM_SEB_BTMBAR;
	
	//建設選択時の画像
	public static int RESCOM_SEB_BUILD_SELECT;
	
	public static int RESCOM_SEB_NUM18;
	
	public static int RESCOM_SEB_NEW;
	public static int RESCOM_SEB_NUM19;
	public static int RESCOM_SEB_LEVELUP;
	
	public static int RESCOM_SEB_FULL;
	
	public static int RESCOM_SEB_MENUPRGBAR;
	
	public static int RESCOM_SEB_LEVEL;
	
	public static int RESCOM_SEB_SATISFACTION;
	
	public static int RESCOM_SEB_VTR;

	public static int RESCOM_SEB_NIN;

	public static int RESCOM_SEB_HOTEL;

	public static int RESCOM_SEB_ATTENSION;

	public static int RESCOM_SEB_NUM13;
	public static int RESCOM_SEB_NUM13_OPT;

	public static int RESCOM_SEB_SMOKE;

	public static int RESCOM_SEB_ITEM_USE_SUCCESS;
	public static int RESCOM_SEB_ITEM_USE_FAILURE;

	public static int RESCOM_SEB_BAR_BG;
	public static int RESCOM_SEB_BAR;

	public static int RESCOM_SEB_ESTIMATION_BAR_BG;
	public static int RESCOM_SEB_ESTIMATION_BAR;
	public static int RESCOM_SEB_POPULARITY;
	public static int RESCOM_SEB_ESTIMATION_STAR;

	public static int RESCOM_SEB_KIRAKIRA;

	public static int RESCOM_SEB_NUM20;
	public static int RESCOM_SEB_UP;
	public static int RESCOM_SEB_INVEST;
	public static int RESCOM_SEB_NUM21;

	public static int RESCOM_SEB_AFFINITY;

	public static int RESCOM_SEB_TROPHY;

	public static int RESCOM_SEB_KIRAN;

	public static int RESCOM_SEB_HEYA;

	public static int RESCOM_SEB_LODGING_ICON;
	public static int RESCOM_SEB_HOTEL_POPULARITY;
	
	public static int RESCOM_SEB_NUM22;
	
	public static int RESCOM_SEB_SCROLL_ARROW;
	
	public static int RESCOM_SEB_PASS_MARK;

	public static int RESCOM_SEB_BUILD_EFFECT;
	
	public static int RESCOM_SEB_RESERVE;
	
	public static int RESCOM_SEB_CHARA;

	public static int RESCOM_SEB_BOX;

	public static int RESCOM_SEB_SAVELOAD;

	/// <summary>
	/// One ResourceManager per AppData, null until assigned. The RESCOM_SEB_ indices declared above
	/// it are grouped under its name.
	/// </summary>
	public ResourceManager resCom_;
	
	public static int CURSOR_NORMAL;	//通常
	public static int CURSOR_NO; 		//×
	public static int CURSOR_EXPLORE; 	//？
	
	//右サイドに表示するアイコン
	public static int ICON_BUILD;
	public static int ICON_CUSTOMER;
	public static int ICON_PURCHASE;
	public static int ICON_PLAN;
	public static int ICON_INVEST;
	public static int ICON_INFO;
	public static int ICON_SYSTEM;
	
	//投資アイコン
	public static int ICON_INVEST_BUILD;
	public static int ICON_INVEST_GUIDE;
	
	//収支報告書アイコン
	public static int ICON_PLAN_REPORT;
	
	//アイテム機能アイコン
	public static int ICON_ITEM_BUILD;
	public static int ICON_ITEM_USE;
	public static int ICON_ITEM_LOT;
	
	//四季の２秒アイコン
	public static int ICON_SPRING;
	
	//JniPluginも合わせて変更
	public static int BARBG_SATISFACTION_SAD;
	public static int BARBG_SATISFACTION_NORMAL;
	public static int BARBG_SATISFACTION_HAPPY;
	public static int BARBG_SATISFACTION_LHAPPY;
	public static int BARBG_ESTIMATION;
	
	public static int BAR_SATISFACTION;
	public static int BAR_ESTIMATION;
	
	//人物スキン: resBody_
	public static int RESBODY_WALK_U;
	/// <summary>
	/// Directional sets here and below always run U, R, D, L in that order: WALK, BOW, HAND, STAND,
	/// HAND_ONLY and BATH. This matches HEAD_UP, HEAD_RIGHT, HEAD_DOWN, HEAD_LEFT, so keep the
	/// order when adding a direction-based set.
	/// </summary>
	public static int RESBODY_WALK_R;
	public static int RESBODY_WALK_D;
	public static int RESBODY_WALK_L;
	public static int RESBODY_SIT;
	public static int RESBODY_HEAD;
	public static int RESBODY_BATH;
	public static int RESBODY_CLOTHING;
	public static int RESBODY_SIT_DRINK;
	public static int RESBODY_EAT;
	public static int RESBODY_RELAX1;
	public static int RESBODY_RELAX2;
	public static int RESBODY_BOW_U;
	public static int RESBODY_BOW_R;
	public static int RESBODY_BOW_D;
	public static int RESBODY_BOW_L;
	public static int RESBODY_HAND_U;
	public static int RESBODY_HAND_R;
	public static int RESBODY_HAND_D;
	public static int RESBODY_HAND_L;
	public static int RESBODY_STAND_U;
	public static int RESBODY_STAND_R;
	public static int RESBODY_STAND_D;
	public static int RESBODY_STAND_L;
	public static int RESBODY_HAND_ONLY_U;
	public static int RESBODY_HAND_ONLY_R;
	public static int RESBODY_HAND_ONLY_D;
	public static int RESBODY_HAND_ONLY_L;
	public static int RESBODY_BUSTUP;
	public static int RESBODY_ATM;
	public static int RESBODY_BATH_U;
	public static int RESBODY_BATH_R;
	public static int RESBODY_BATH_D;
	public static int RESBODY_BATH_L;
	public static int RESBODY_READ;
	public static int RESBODY_SONG;
	public static int RESBODY_RACKET_L;
	public static int RESBODY_RACKET_R;
	public static int RESBODY_CHAIR_SIT;
	public static int RESBODY_DRINK;
	public static int RESBODY_POPUP;

	//追加
	public static int RESBODY_RACKET_L2;
	public static int RESBODY_DRINK2;
	public static int RESBODY_DRINK3;
	public static int RESBODY_SONG3;
	public static int RESBODY_CLOTHING2;
	/// <summary>
	/// Per-instance manager for the RESBODY_ indices above, null until assigned.
	/// </summary>
	public ResourceManager resBody_;
	
	//頭スキン: resHead_
	public static int HEAD_UP;
	/// <summary>
	/// Same up, right, down, left order as the directional RESBODY_ sets, followed by three
	/// non-directional head states.
	/// </summary>
	public static int HEAD_RIGHT;
	public static int HEAD_DOWN;
	public static int HEAD_LEFT;
	public static int HEAD_RELAX;
	public static int HEAD_EAT;
	public static int HEAD_SLEEP;
	/// <summary>
	/// bodyHeadHeight_ is a per-instance int array, null until created. Its length is not fixed by
	/// this declaration.
	/// </summary>
	public int[] bodyHeadHeight_;
	public ResourceManager resHead_;
	
	//常駐リソース: resResident_
	public static int RESRESIDENT_SEB_TALK;
	public static int RESRESIDENT_SEB_BUSTUP;
	public ResourceManager resResident_;
	
	//ゲームシーンリソース: resGame_
	public static int RESGAME_SEB_SELECT;
	/// <summary>
	/// Indices for resGame_, which is declared at the end of this group as an instance field.
	/// </summary>
	public static int RESGAME_SEB_BUILD_ENABLE;
	public static int RESGAME_SEB_DESTRUCT;
	public static int RESGAME_SEB_ROAD;
	public static int RESGAME_SEB_FUKIDASHI;
	public static int RESGAME_SEB_DESTRUCT_RUN;
	//吹き出しのZZZ
	public static int RESGAME_SEB_ZZZ;
	public static int RESGAME_SEB_SALE;
	//吹き出し
	public static int RESGAME_SEB_FUKIDASHI_BASE;
	public static int RESGAME_SEB_UP_DOWN;
	//予約満室
	public static int RESGAME_SEB_NO_VACANCY;
	//ビーチタオル
	public static int RESGAME_SEB_TOWEL;
	//施設チップ
	public static int RESGAME_SEB_BATHHOUSE00_NOREN;
	public static int RESGAME_SEB_PAN;
	public static int RESGAME_SEB_HUTONN;
	public static int RESGAME_SEB_LOBBY_PARTS;
	public static int RESGAME_SEB_HAT0;
	public static int RESGAME_SEB_SBED;
	public static int RESGAME_SEB_BED;
	public static int RESGAME_SEB_KEY;
	//人間
	//エステのふきだし
	public static int RESGAME_SEB_ESTHE_BED;
	public static int RESGAME_SEB_ESTHETICIAN_STAND;
	public static int RESGAME_SEB_ESTHETICIAN_RUN;
	//レストランの吹き出し
	public static int RESGAME_SEB_CHEF_STAND;
	public static int RESGAME_SEB_CHEF_RUN;
	//売店の吹き出し
	public static int RESGAME_SEB_CLERK_STAND;
	public static int RESGAME_SEB_CLERK_RUN;
	//温泉
	public static int RESGAME_SEB_YUKEMURI;
	public static int RESGAME_SEB_BALL;
	//バーテン
	public static int RESGAME_SEB_BARTEN;
	//ピンポン
	public static int RESGAME_SEB_GRASS;
	//カラオケ
	public static int RESGAME_SEB_KARAOKE_STAND;
	//ミニラウンジ人物用
	public static int RESGAME_SEB_BAR_DESK;
	public static int RESGAME_SEB_BAR_CHAIR;
	public static int RESGAME_SEB_READING_DESK;
	public static int RESGAME_SEB_FORTUNE_CHAIR;
	public static int RESGAME_SEB_FORTUNE_TELLER;
	public static int RESGAME_SEB_PINBALL_CHAIR;
	public static int RESGAME_SEB_PINGPONG_TABLE;
	
	public static int RESGAME_SEB_FIRE;
	public static int RESGAME_SEB_CHECK_IN;
	
	public static int RESGAME_SEB_MAT;
	public static int RESGAME_SEB_EFFICACY;

	public static int RESGAME_SEB_RANGE;

	public static int RESGAME_SEB_BAG;

	public static int RESGAME_SEB_LAMP;

	public static int RESGAME_SEB_TOUCH_SCR_BAR;
	public static int RESGAME_SEB_TOUCH_SCR_ARW;
	
	//ミニラウンジの矢印
	public static int RESGAME_SEB_TOUCH_ARROW;
	
	/// <summary>
	/// Per-instance manager for the RESGAME_SEB_ indices, null until assigned.
	/// </summary>
	public ResourceManager resGame_;
	
	//ロビーパーツ
	public static int LOBBY_PARTS_TREE;
	public static int LOBBY_PARTS_SLIPPERS;
	public static int LOBBY_PARTS_DESK;
	public static int LOBBY_PARTS_DESK2;
	public static int LOBBY_PARTS_DESK3;
	
	//ゲームガイドリソース: resGuide_
	public static int RESGUIDE_SEB_GUIDE;
	public ResourceManager resGuide_;
	
	//BGMリソース: resSound_
	public static int RESSOUND_SND_TITLE;
	/// <summary>
	/// Sound indices for resSound_. Besides these, BGM and SE below are separate static int arrays.
	/// </summary>
	public static int RESSOUND_SND_MAIN1;
	public static int RESSOUND_SND_MAIN2;
	public static int RESSOUND_SND_MAIN3;
	//ファンファーレ
	public static int RESSOUND_SND_HAPPY;
	//元気だして
	public static int RESSOUND_SND_SAD;
	//いらっしゃいませ
	public static int RESSOUND_SND_NYUUKIN;
	//ありがとうございました
	public static int RESSOUND_SND_SHUKKIN;
	//スマイル
	public static int RESSOUND_SND_SMILE;
	//建造
	public static int RESSOUND_SND_SETUP;
	//撤去
	public static int RESSOUND_SND_REMOVE;
	//歓声
	public static int RESSOUND_SND_LHAPPY1;
	public static int RESSOUND_SND_LHAPPY2;
	//お客さん
	public static int RESSOUND_SND_SE01;
	public static int RESSOUND_SND_SE02;
	//投入
	public static int RESSOUND_SND_DENKYU;
	
	public ResourceManager resSound_;
	
	//サウンドID
	public static int[] BGM;
	/// <summary>
	/// Static int arrays, null until created. Any code can replace the whole array or change single
	/// entries.
	/// </summary>
	public static int[] SE;
	
	//SoftKey
	public static int SOFT_NONE;
	public static int SOFT_SYURYOU;
	public static int SOFT_MODORU;
	public static int SOFT_SAVE;
	public static int SOFT_MENU;
	public static int SOFT_ALL;
	public static int SOFT_SITE;
	public static int SOFT_HINT;
	public static int SOFT_SORT;
	public static int SOFT_KAIMEI;
	public static int SOFT_SYOUSAI;
	public static int SOFT_DICTIONARY;
	public static int SOFT_ROTATE;
	public static int SOFT_CANCEL;
	public static int SOFT_RENAME;
	public static int SOFT_PASSWORD;
	public static int SOFT_MY;
	public static int SOFT_HIGH_RANK;

	/// <summary>
	/// softLabels_ is a plain static string array, so its entries can be changed from anywhere and
	/// every reader sees the change.
	/// </summary>
	public static string[] softLabels_;
	
	//システムデータプロパティ
	public static int SYSSAVEP_END;
	/// <summary>
	/// Each system-save group pairs an *_END member with a default array of matching element type:
	/// Property[] here, then int[], long[], string[] and byte[][] for the I, L, S and B groups.
	/// </summary>
	public static Property[] defSysSaveP_;

	//システムデータInt
	public static int SYSSAVEI_VER;
	public static int SYSSAVEI_FLAG;
	public static int SYSSAVEI_DLCNT;
	public static int SYSSAVEI_BGM_LEVEL;
	public static int SYSSAVEI_SE_LEVEL;
	public static int SYSSAVEI_REGIST_WAIT;
	public static int SYSSAVEI_SAVE1_DATE;
	public static int SYSSAVEI_SAVE2_DATE;
	public static int SYSSAVEI_AUTO1_DATE;
	public static int SYSSAVEI_AUTO2_DATE;
	public static int SYSSAVEI_CURRENT_SAVE;


	public static int SYSSAVEI_OPEN_HIGHSPEED;
	
	//背景日本庭園
	public static int SYSSAVEI_AZALEA;
	public static int SYSSAVEI_LANTERN;
	public static int SYSSAVEI_BAMBOO;
	public static int SYSSAVEI_MAPLE;
	public static int SYSSAVEI_UME;
	public static int SYSSAVEI_LAKE;
	
	//背景特別室
	public static int SYSSAVEI_VIPROOM;
	
	//スクリーン回転方向
	public static int SYSSAVEI_SCREEN_ORIENTATION;
	//通貨
	public static int SYSSAVEI_CURRENCY;

	//パッドモード
	public static int SYSSAVEI_PADMODE;

	public static int SYSSAVEI_END;
	/// <summary>
	/// Default int values for the system-save int group; a new int[] starts as all zeros.
	/// </summary>
	public static int[] defSysSaveI_;

	//システムデータLong
	public static int SYSSAVEL_HIGHSCORE;
	/// <summary>
	/// Scores are kept as long. Its range reaches 9,223,372,036,854,775,807, against int's
	/// 2,147,483,647.
	/// </summary>
	public static int SYSSAVEL_NET_HIGHSCORE;
	public static int SYSSAVEL_MONEY_HIGHSCORE;
	public static int SYSSAVEL_MONEY_NET_HIGHSCORE;
	public static int SYSSAVEL_END;
	public static long[] defSysSaveL_;
	
	//システム様::フラグ
	public static int SYSSAVE_FLAG_RES_DOWNLOADED;
	
	//システムデータUTF8
	public static int SYSSAVES_HIGHSCORE_NAME;
	/// <summary>
	/// Slot names and slot money are both kept in this string group, not in the long group.
	/// </summary>
	public static int SYSSAVES_MONEY_HIGHSCORE_NAME;
	public static int SYSSAVES_SAVE1_NAME;
	public static int SYSSAVES_SAVE2_NAME;
	public static int SYSSAVES_SAVE1_MONEY;
	public static int SYSSAVES_SAVE2_MONEY;
	public static int SYSSAVES_AUTO1_NAME;
	public static int SYSSAVES_AUTO2_NAME;
	public static int SYSSAVES_AUTO1_MONEY;
	public static int SYSSAVES_AUTO2_MONEY;
	public static int SYSSAVES_ERROR;
	public static int SYSSAVES_END;
	public static string[] defSysSaveS_;
	
	//システムデータBYTEARY
	public static int SYSSAVEB_CHARAS;
	/// <summary>
	/// Byte-array group of the system save, ended by SYSSAVEB_END like the other groups.
	/// </summary>
	public static int SYSSAVEB_COMBINATIONS;
	public static int SYSSAVEB_EFFICACIES;
	public static int SYSSAVEB_POPULARITY;
	public static int SYSSAVEB_EFFICACIES_MALE;
	public static int SYSSAVEB_EFFICACIES_FEMALE;
	public static int SYSSAVEB_END;
	/// <summary>
	/// byte[][] is jagged: each default entry is its own array and may be null or of any length.
	/// </summary>
	public static byte[][] defSysSaveB_;
	
	//システムデータ
	public Property sysSave_;
	
	/// <summary>
	/// プロパティに共通データを保存するために使う
	/// </summary>
	public static int DATA_CATEGORY;		// カテゴリデータ
	public static int DATA_CHARA;			// キャラクターデータ
	public static int DATA_CHIP;			// チップモデルデータ
	public static int DATA_EVENT;			// イベントデータ
	public static int DATA_ITEM;			// アイテムデータ
	
	//セーブデータプロパティ
	public static int SAVEP_EVENT_NUM;
	/// <summary>
	/// Game-save data repeats the system-save layout. It has P, I, L, S and B groups, each ended by
	/// an *_END member and paired with a default array: defSaveP_, defSaveI_, defSaveL_, defSaveS_
	/// and defSaveB_.
	/// </summary>
	public static int SAVEP_END;
	public static Property[] defSaveP_;
	
	//セーブデータInt
	public static int SAVEI_YEAR;
	/// <summary>
	/// Calendar values, cursor position and state counters share one int group. SAVEI_CURSOR_X and
	/// SAVEI_CURSOR_Y are two separate ints.
	/// </summary>
	public static int SAVEI_MONTH;
	public static int SAVEI_WEEK;
	public static int SAVEI_TIME;
	public static int SAVEI_CURSOR_X;
	public static int SAVEI_CURSOR_Y;
	public static int SAVEI_FLAG;
	public static int SAVEI_UPDATEITEM_WAIT;
	public static int SAVEI_RIDE_TALK_CHARA;
	public static int SAVEI_MAIN_BGM_GRADE;
	public static int SAVEI_QUALITY;
	public static int SAVEI_GAME_SPEED;
	public static int SAVEI_BUILD_HINT;
	public static int SAVEI_ENDING;
	public static int SAVEI_HUMAN_COUNT;
	public static int SAVEI_CUSTOMER_WAIT;
	public static int SAVEI_LAMP_FRAME;
	
	//キャラクター能力更新時間
	public static int SAVEI_UPDATEPLAN_WAIT;

	//背景チェック
	public static int SAVEI_CHECKIN_TIME_COUNT;

	//投資マネー更新WAIT
	public static int SAVEI_UPDATE_INVEST_WAIT;

	//得デザインで報酬額5万円になるときのループ
	public static int SAVEI_RACK_MONEY_COUNT;

	//日付別予約集計
	public static int SAVEI_DAY_LODGING_CUSTOMERS;

	//総予約集計
	public static int SAVEI_TOTAL_LODGING_CUSTOMERS;

	//移動疲れなし
	public static int SAVEI_TOTAL_SAMEDAY_CUSTOMERS;

	//宿泊ブーム
	public static int SAVEI_LODGING_BOOM;

	//移動ブーム
	public static int SAVEI_SAMEDAY_BOOM;

	//移動ブームの間隔
	public static int SAVEI_SAMEDAY_BOOM_WAIT;

	//新規チャーアイテム生成用
	public static int SAVEI_UPDATE_FIND_INVEST;

	//新規チャーアイテム生成用
	public static int SAVEI_UPDATE_FIND_INVEST_NUM;

	public static int SAVEI_RACK_ROOM;
	
	//ガイド獲得通知の際に使うもの
	public static int SAVEI_NOTICE_GUIDE;
	
	//お客さんの来客数(建設のランキングに利用)
	public static int SAVEI_ARRIVAL_NUM;
	public static int SAVEI_FACILITY_ID;

	//実績画面用の効能アイコンの取得
	public static int SAVEI_BEST_EFFICACY;

	//実績画面用の気分アイコン
	public static int SAVEI_BEST_MOOD;

	//実績の時間表示用の時間(今年)
	public static int SAVEI_ARRIVAL_MAX;
	public static int SAVEI_ARRIVAL_SPEED;
	/// <summary>
	/// This version index lives in the game-save int group. It is separate from SYSSAVEI_VER in the
	/// system-save group and from the static APPLI_VERSION.
	/// </summary>
	public static int SAVEI_SAVEDATA_VERSION;

	//次回のガイドブックリリース月
	public static int SAVEI_NEXT_GUIDEBOOK_MONTH;
	public static int SAVEI_TICKET;
	
	public static int SAVEI_END;

	/// <summary>
	/// Default values for the game-save int group, indexed by the SAVEI_ members.
	/// </summary>
	public static int[] defSaveI_;
	
	public static int FLAG_BROADCAST;		//放送中
	public static int FLAG_MERCHANT;		//コース２：商人あり
	public static int FLAG_INVEST;			//コース２：投資予約あり
	public static int FLAG_GUIDEBOOK;		//ガイドブック出てる
	public static int FLAG_EXPL_BUILD;		//項目説明中
	public static int FLAG_EXPL_BUILD_ROAD;	//道路項目説明中
	public static int FLAG_EXPL_CUSTOMER_FOLLOW;	//行列項目説明中
	public static int FLAG_EXPL_GUIDEBOOK;	//ガイドブック項目説明中
	
	//企画状態
	public static int PLANSTATE_READY;	//立案中
	public static int PLANSTATE_EXEC;	//実行中

	//セーブデータLong
	public static int SAVEL_MONEY;
	public static int SAVEL_END;
	/// <summary>
	/// Money sits in the long group of the game save, so values above int's 2,147,483,647 stay
	/// exact.
	/// </summary>
	public static long[] defSaveL_;
	
	
	//セーブデータString
	public static int SAVES_NAME;
	public static int SAVES_LODGING;
	public static int SAVES_GUIDE_POINTS;
	public static int SAVES_BODYS;
	public static int SAVES_BEST_EFFICACY;
	public static int SAVES_BEST_MOOD;
	public static int SAVES_END;
	/// <summary>
	/// Default strings for the game-save string group; until entries are set they are null.
	/// </summary>
	public static string[] defSaveS_;
	
	
	//セーブデータByteAry
	public static int SAVEB_HUMANS;
	/// <summary>
	/// Byte-array indices of the game save, ended by SAVEB_END after the log and string-table
	/// entries below.
	/// </summary>
	public static int SAVEB_DELAY_EVENTS;
	public static int SAVEB_HAVE_CHIPS;
	public static int SAVEB_MAP;
	public static int SAVEB_CHARAS;
	public static int SAVEB_STOCK;
	public static int SAVEB_ITEMS;
	public static int SAVEB_RECORD;
	public static int SAVEB_CUSTOMER_SLOT;
	public static int SAVEB_CUSTOMER_TASK;
	public static int SAVEB_RESERVE;
	public static int SAVEB_CHIP_MODELS;
	public static int SAVEB_GUIDE_BOOK;
	public static int SAVEB_INVESTS;
	public static int SAVEB_GUIDEBOOKS;
	public static int SAVEB_POPUP_BUFFER;
	
	//0:属性ID 1〜:文言、効能など(PR_NUM)
	public static int SAVEB_LOG;
	
	//文字列ID → 文字列のインデックス
	public static int SAVEB_STRTBLE;
	public static int SAVEB_BRIRILIN_SERVICE;

	public static int SAVEB_END;
	
	/// <summary>
	/// Jagged like defSysSaveB_: each default entry is its own byte array.
	/// </summary>
	public static byte[][] defSaveB_;
	
	//セーブデータ
	public Property save_;
	
	public static int DAY_SECOND;	//1日時間
	public static int FRAME_TIME;	//1フレーム時間
	public static int ONE_DAY_WEEK;	//1週間1日制
	
	public static int POPUP_ASSIST;
	public static int POPUP_CAMERA;
	
	public static int POPUP_MERCHANT;
	public static int POPUP_CHARA;
	public static int POPUP_HUMAN;
	
	public static int POPSPEED;
	public static int POPLENGTH;
	
	//ポップアップメッセージ
	public static int PMSG_LAYOUT;
	public static int PMSG_INTARY;
	public static int PMSG_ARG;
	public static int PMSG_END;
	
	//ポップアップメッセージ数値
	public static int PMSGINT_START;
	public static int PMSGINT_ID;
	public static int PMSGINT_LENGTH;
	public static int PMSGINT_KEY;
	public static int PMSGINT_WAIT;
	public static int PMSGINT_IS_ANIMATION;
	public static int PMSGINT_CHARACTER;
	public static int PMSGINT_END;
	
	//ポップアップスクリプトキュー
	public Vector popupScriptBuffer_;
		
	//定型文
	public static string[] talks_;
	/// <summary>
	/// Per-instance news arrays, each null until created. The declarations do not tie their lengths
	/// to each other.
	/// </summary>
	public int[] newsTypes_;
	public string[] newsTitles_;
	public string[] newsTexts_;
	
	//マップ
	public Map map_;
	
	//現在所持建設チップモデルリスト
	public int[] haveChipModels_;
	
	//建設チップモデル
	//道、外壁
	public static int CHIP_KOUZI;		
	/// <summary>
	/// Chip model identifiers are static ints shared by all instances, while haveChipModels_ above
	/// is a per-instance int array.
	/// </summary>
	public static int CHIP_GROUND;
	public static int CHIP_WALL;
	public static int CHIP_COBBLES;
	//宿泊棟:部屋
	public static int CHIP_ROOM00;
	public static int CHIP_SIDEWALK;
	public static int CHIP_ROOM01;	//予約部屋
	//ミニラウンジ
	public static int CHIP_GAME_ROOM;
	public static int CHIP_ESTHE_ROOM;
	//飲食店
	public static int CHIP_KITCHEN;
	public static int CHIP_SHOP;
	public static int CHIP_LANTERN;
	public static int CHIP_SHOP_REGI;
	
	//宿泊棟:詳細設定部屋
	public static int CHIP_TEA_ROOM;
	public static int CHIP_PINBALL;
	public static int CHIP_READING;
	public static int CHIP_DRINK;
	public static int CHIP_BAR;
	public static int CHIP_FORTUNE;
	public static int CHIP_KARAOKE;
	public static int CHIP_PINGPONG;
	//温泉
	public static int CHIP_BATH_MALE;
	public static int CHIP_BATH_FEMALE;
	//大温泉
	public static int CHIP_LBATH_MALE;
	public static int CHIP_LBATH_FEMALE;
	public static int CHIP_DINING;
	public static int CHIP_LOBBY;

	//特別室
	public static int CHIP_BATHTUB;
	public static int CHIP_HYDRANGEA;
	
	//日本庭園
	public static int CHIP_AZALEA;
	public static int CHIP_BAMBOO;
	public static int CHIP_MAPLE;
	public static int CHIP_UME;
	public static int CHIP_LAKE;
	public static int CHIP_VIP_ROOM;
	
	//ロビー
	public static int CHIP_LOBBY_OUTCOUNTER;
	public static int CHIP_LOBBY_CORRIDOR;
	public static int CHIP_LOBBY_INCOUNTER;
	public static int CHIP_LOBBY_ENTRANCE;
	
	//大温泉
	public static int CHIP_LBATHHOUSE_MALE;
	public static int CHIP_LBATHHOUSE_FEMALE;
	
	//温泉
	public static int CHIP_BATHHOUSE_MALE;
	public static int CHIP_BATHHOUSE_FEMALE;
	public static int CHIP_BATHHOUSE_MALE_H;
	public static int CHIP_BATHHOUSE_FEMALE_H;

	//スーパーラウンジ：卓球
	public static int CHIP_PINGPONG_L;
	public static int CHIP_PINGPONG_R;

	//スーパーラウンジ：玄関
	public static int CHIP_GATE_LEFT;
	public static int CHIP_GATE_RIGHT;
	public static int CHIP_GATE_TOP;
	public static int CHIP_GATE_BOTTOM;

	//温泉
	public static int CHIP_BATH_MALE_H;
	public static int CHIP_BATH_FEMALE_H;

	//マップチップとロビーパーツは同一ファイル

	//マップチップ: resChip_
	//マップチップ(季節)用: resChipSeason_
	public ResourceManager resChip_;
	/// <summary>
	/// Season chips have their own manager, separate from resChip_. loadedChipResourceSeason_ is a
	/// plain int that starts at 0 for each new AppData.
	/// </summary>
	public ResourceManager resChipSeason_;
	public int loadedChipResourceSeason_;
	
	
	//効能ID
	public static int EFF_SURPLUS;					//なし
	/// <summary>
	/// Satisfaction, estimation and popularity each come as an UP and DOWN pair, in that order.
	/// </summary>
	public static int EFF_SATISFACTION_UP;
	public static int EFF_SATISFACTION_DOWN;
	public static int EFF_ESTIMATION_UP;			//評価
	public static int EFF_ESTIMATION_DOWN;
	public static int EFF_POPULARITY_UP;			//人気
	public static int EFF_POPULARITY_DOWN;
	public static int EFF_PR;						//宣伝効果
	
	public static int EFF_LEVELUP;					//レベルアップ
	
	//マニュアルテキスト: アイテム名、文言札
	public string[] manualTexts_;
	
	//アイテムカテゴリデータ
	public data.CategoryData[] categoryData_;
	
	//アイテムデータ
	public data.ItemData[] itemData_;
	
	//現在所持チップリスト
	public int[] stock_;
	
	//投資データ
	public data.InvestData[] investData_;
	
	//全イベントデータ
	public data.EventData[] eventData_;
	
	//各イベントの回数
	public int[] eventNum_;
	
	//遅延スクリプト
	public java.util.Vector delayEvents_;
	
	//イベント
	//新規ゲーム開始時
	public static int EVENT_NEWGAME;
	
	//建設放送
	public static int EVENT_EXPL_BUILD;
	
	//エンディング開始
	public static int EVENT_ED_START;
	
	//ハイスコア更新
	public static int EVENT_ED_HIGHSCORE;
	
	//お客さんが来る前に不満を持つ
	public static int EVENT_ED_LOWSCORE;
	
	//新規客入店
	public static int EVENT_NEW_CUSTOMER;

	//隠し通貨
	public static int EVENT_SECRET_MONEY1;
	
	//ガイドブック更新
	public static int EVENT_GUIDEBOOK;
	
	//ガイドブック放送
	public static int EVENT_RANKING_PREMIUM;
	
	//商会新規契約
	public static int EVENT_NEW_MERCHANT;

	//商会訪問開始
	public static int EVENT_MERCHANT_IN;

	//商会訪問終了
	public static int EVENT_MERCHANT_OUT;

	//お客さんの気分放送
	public static int EVENT_EXPL_MOOD;

	//大浴場：女性風呂
	public static int EVENT_MISSING_FEMALE_BATH;

	//ハンド金なし
	public static int EVENT_HAND_MONEY_ZERO;

	//建設購入完了
	public static int EVENT_PURCHASE_FINISH;

	//建設購入完了(地所)
	public static int EVENT_PURCHASE_LOT;

	//最初に満足度：宿泊
	public static int EVENT_FIRST_SATISFACTION;

	//新規投資アイテム放送
	public static int EVENT_EXPL_INVEST;

	//新規消費アイテム放送
	public static int EVENT_EXPL_ITEM;

	//空き部屋探す
	public static int EVENT_WANT_ROOM;

	//人数アップ
	public static int EVENT_CUSTOMER_UP;

	//客の説明
	public static int EVENT_EXPL_CUSTOMER;

	//投資テキスト放送
	public static int EVENT_INVEST_GREET;

	//何度も言う
	public static int EVENT_GUIDEBOOK_RESULT;

	//ガイドブックエントリー中
	public static int EVENT_GUIDEBOOK_ENTRY;

	//ガイドブックエントリー完了
	public static int EVENT_GUIDEBOOK_ENTRY_FINISH;

	//ターゲット顧客放送
	public static int EVENT_EXPL_TARGET_CUSTOMER;

	//レベルアップ時に放送
	public static int EVENT_EXPL_LEVELUP;

	//評論家放送
	public static int EVENT_BLOOM;

	//春号放送
	public static int EVENT_SPRING_GUIDEBOOK;

	//夏号放送
	public static int EVENT_GOURMET_GUIDEBOOK;
	
	//生物のきもち
	public static int EVENT_MOOD_GUIDEBOOK;

	//GW放送
	public static int EVENT_GW;

	//案内所放送
	public static int EVENT_GUIDE_ROOM;

	//玄関放送
	public static int EVENT_ENTRANCE_NOTHING;

	//ヤラセ傾向アップ放送
	public static int EVENT_VISEVT_PUBLICITY;

	//既定アイテム放送               
	public static int EVENT_VISEVT_ITEM;

	//金額調整放送                                                          
	public static int EVENT_VISEVT_MONEY;

	//増築プロセス放送                                                  
	public static int EVENT_VISEVT_BUILDUP;

	//投票率変動放送                                                        
	public static int EVENT_VISEVT_VOTE;

	//ランキング報酬放送                                                          
	public static int EVENT_RANKING;

	//ランキング０報酬経路
	public static int EVENT_RANKING_ZERO;

	//カボチャ放送
	public static int EVENT_PUMPKIN_INVEST;

	//カボチャ放送終了
	public static int EVENT_PUMPKIN_INVEST2;

	public static int EVENT_GUIDEBOOK_CONQUEST1;
	public static int EVENT_GUIDEBOOK_CONQUEST2;
	public static int EVENT_GUIDEBOOK_ENTRY2;

	//新規建設：【大浴場】が建設されました。
	public static int EVENT_EXPL_BATH;

	//投資のガイドブック掲載
	public static int EVENT_INVEST_BRIRILIN;
	
	//テキストデータ
	public string[] eventMsgs_;
	
	//キャラクター
	public data.Character[] characters_;
	
	//配置されているにんげん
	public java.util.Vector humans_;
	
	//お客さんタスクキュー
	public java.util.Vector customerTask_;
	
	//うちいれ待ち
	public static int CTASK_CHARA;
	
	//他タスクの終了待ち
	public static int CTASK_WAIT;
	
	//投資タスク
	public static int CTASK_INVEST;
	
	//必ず入れるスクリプト
	public static int CTASK_EVENT;
	
	//ブーム
	public static int CTASK_BOOM;

	/// <summary>
	/// Ends the CTASK_ group. customerTask_ above is a java.util.Vector, whose element type is not
	/// fixed by its declaration.
	/// </summary>
	public static int CTASK_END;
	
	//現在のセーブスロット
	public static int currentSaveSlot_;
	//現在のセーブ種別(自動 or 手動)
	public static int currentSaveType_;

	
	//キャラクター構成
	public string[] characterSource_;
	
	//キャラクターID
	public static int CHARA_MINAKO;
	/// <summary>
	/// Character identifiers; characters_ and characterSource_ above are per-instance arrays, null
	/// until created.
	/// </summary>
	public static int CHARA_REPORTER;
	public static int CHARA_WAITRESS;
	public static int CHARA_EDITOR;
	public static int CHARA_CIMPAN;
	public static int CHARA_BRIRILIN;
	
	//ガイドブック情報
	public data.GuideBookData[] guideBookData_;
	
	//経路探索用データ
	public static int NODE_COST;
	/// <summary>
	/// Index names for path-search node data, closed by NODE_END like the other index groups.
	/// </summary>
	public static int NODE_HCOST;
	public static int NODE_X;
	public static int NODE_Y;
	public static int NODE_FROM_X;
	public static int NODE_FROM_Y;
	public static int NODE_FIX;
	public static int NODE_QUEUE;
	public static int NODE_END;
	
	//ウインドウサイズ
	public static int WINDOW1_WIDTH;
	/// <summary>
	/// Thirty-six numbered window sizes, WINDOW1 to WINDOW36, each declared as a WIDTH then HEIGHT
	/// pair.
	/// </summary>
	public static int WINDOW1_HEIGHT;
	public static int WINDOW2_WIDTH;
	public static int WINDOW2_HEIGHT;
	public static int WINDOW3_WIDTH;
	public static int WINDOW3_HEIGHT;
	public static int WINDOW4_WIDTH;
	public static int WINDOW4_HEIGHT;
	public static int WINDOW5_WIDTH;
	public static int WINDOW5_HEIGHT;
	public static int WINDOW6_WIDTH;
	public static int WINDOW6_HEIGHT;
	public static int WINDOW7_WIDTH;
	public static int WINDOW7_HEIGHT;
	public static int WINDOW8_WIDTH;
	public static int WINDOW8_HEIGHT;
	public static int WINDOW9_WIDTH;
	public static int WINDOW9_HEIGHT;
	public static int WINDOW10_WIDTH;
	public static int WINDOW10_HEIGHT;
	public static int WINDOW11_WIDTH;
	public static int WINDOW11_HEIGHT;
	public static int WINDOW12_WIDTH;
	public static int WINDOW12_HEIGHT;
	public static int WINDOW13_WIDTH;
	public static int WINDOW13_HEIGHT;
	public static int WINDOW14_WIDTH;
	public static int WINDOW14_HEIGHT;
	public static int WINDOW15_WIDTH;
	public static int WINDOW15_HEIGHT;
	public static int WINDOW16_WIDTH;
	public static int WINDOW16_HEIGHT;
	public static int WINDOW17_WIDTH;
	public static int WINDOW17_HEIGHT;
	public static int WINDOW18_WIDTH;
	public static int WINDOW18_HEIGHT;
	public static int WINDOW19_WIDTH;
	public static int WINDOW19_HEIGHT;
	public static int WINDOW20_WIDTH;
	public static int WINDOW20_HEIGHT;
	public static int WINDOW21_WIDTH;
	public static int WINDOW21_HEIGHT;
	public static int WINDOW22_WIDTH;
	public static int WINDOW22_HEIGHT;
	public static int WINDOW23_WIDTH;
	public static int WINDOW23_HEIGHT;
	public static int WINDOW24_WIDTH;
	public static int WINDOW24_HEIGHT;
	public static int WINDOW25_WIDTH;
	public static int WINDOW25_HEIGHT;
	public static int WINDOW26_WIDTH;
	public static int WINDOW26_HEIGHT;
	public static int WINDOW27_WIDTH;
	public static int WINDOW27_HEIGHT;
	public static int WINDOW28_WIDTH;
	public static int WINDOW28_HEIGHT;
	public static int WINDOW29_WIDTH;
	public static int WINDOW29_HEIGHT;
	public static int WINDOW30_WIDTH;
	public static int WINDOW30_HEIGHT;
	public static int WINDOW31_WIDTH;
	public static int WINDOW31_HEIGHT;
	public static int WINDOW32_WIDTH;
	public static int WINDOW32_HEIGHT;
	public static int WINDOW33_WIDTH;
	public static int WINDOW33_HEIGHT;
	public static int WINDOW34_WIDTH;
	public static int WINDOW34_HEIGHT;
	public static int WINDOW35_WIDTH;
	public static int WINDOW35_HEIGHT;
	public static int WINDOW36_WIDTH;
	public static int WINDOW36_HEIGHT;
	
	//プラットフォーム情報
	public string platform_;
	
	//α付きの矩形描画が可能かどうか
	public bool alphaRectPossible_;
	
	//スクリプト引数
	public MapChip scriptArgMapChip_;
	/// <summary>
	/// Script arguments live on the instance: the MapChip reference starts as null and this int as
	/// 0 for each AppData.
	/// </summary>
	public int scriptArgEstimation_;

	//強制エンディングチェック年
	public static int ENDING_YEAR;

	//チェックイン時刻
	public static int CHECK_IN_HOUR;

	//チェックアウト時刻
	public static int CHECK_OUT_HOUR;

	//起床時刻
	public static int WAKEUP_HOUR;

	//おやすみ時刻
	public static int NIGHT_HOUR;

	//場内放送の更新時刻
	public static int TV_EVENT_HOUR;
	
	//日帰り客集中時間帯(開始)
	public static int SAMEDAY_HOUR_START;
	
	//日帰り客集中時間帯(終了)
	public static int SAMEDAY_HOUR_LAST;

	//左回り方向データ
	public static int[][] DIRECT1;

	//右回り方向データ
	public static int[][] DIRECT2;

	//正方形巡回方向データ
	public static int[][] DIRECT3;
	/// <summary>
	/// DIRECT3_DIR is a single int array declared next to the jagged DIRECT3 array. DIRECT1 and
	/// DIRECT2 have no such companion.
	/// </summary>
	public static int[] DIRECT3_DIR;

	//行列オフセットデータ
	public static int[][][] QUEUE_OFFSET;

	//行列団子判定距離
	public static int QUEUE_DISTANCE;
	
	//性別
	public static string[] GENDER;

	//ガイドブック発刊月
	public static int GUIDEBOOK_MONTH;

	//投資グリーティング発生月
	public static int INVEST_GREET_MONTH;

	//全国広域ゲリラ豪雨発生時期
	public static int GW_MONTH;

	//判定タイミング
	public static int TIMING_ALWAYS;
	/// <summary>
	/// Timing kinds: always, weekly and monthly.
	/// </summary>
	public static int TIMING_WEEK;
	public static int TIMING_MONTH;

	//経済指数の下限桁
	public static int MONEY_MINIMUM_FIG;

	//新着除去までの時間
	public static int ERASE_NEW_WAIT;

	//収支記録のタイプ
	public static int REPORTTERM_MONTH;
	/// <summary>
	/// Report terms, report types and report kinds are three groups, each closed by an *_END
	/// member. recordReports_ below is a three-level jagged long array, so each level is allocated
	/// separately.
	/// </summary>
	public static int REPORTTERM_YEAR;
	public static int REPORTTERM_END;
	
	//収支記録のタイプ
	public static int REPORTTYPE_IN;
	public static int REPORTTYPE_OUT;
	public static int REPORTTYPE_END;

	//収支記録の種別
	public static int REPORT_PURCHASE;
	/// <summary>
	/// Report kinds. REPORTTEXT below is a separate static string array declared next to them.
	/// </summary>
	public static int REPORT_CHARGE;
	public static int REPORT_BUILD;
	public static int REPORT_MAINTENANCE;
	public static int REPORT_INVEST;
	public static int REPORT_PRIZE;
	public static int REPORT_ETC;
	public static int REPORT_CUSTOMER;
	public static int REPORT_END;
	
	//月、年間集計
	public long[][][] recordReports_;
	
	//収支記録の文言
	public static string[] REPORTTEXT;
	
	//収支記録のフラグ
	public static int REPORTFLAG_IN;
	/// <summary>
	/// Two flag values plus REPORTFLAGS, a static int array that is null until created.
	/// </summary>
	public static int REPORTFLAG_OUT;
	public static int[] REPORTFLAGS;
	
	//客スロットの個数
	public static int CUSTOMERSLOT_MAX;
	
	//客スロットのデータ
	//喫煙席
	public int[] customerSlot_;
	
	//予約の数
	public int[] reserveCustomerNum_;
	
	//宣伝先ゾーン
	public data.CustomerZone[] customerZone_;
	
	//効能
	public data.EfficacyData[] efficacyData_;
	
	//組み合わせ
	public data.CombinationData[] combinationData_;
	
	
	/**
	 * 帰宅：ゲームオブジェクトのSEB打ち込み順序変更
	 */
	public static int GOBJTYPEBITS_ALL;
	/// <summary>
	/// The nine names GOBJP_TYPE through GOBJP_LAYER follow the same order as the pool layout
	/// listed below, ending with GOBJP_END. gameObjectPoolIndex_ is a per-instance int that starts
	/// at 0.
	/// </summary>
	public static int GOBJP_TYPE;
	public static int GOBJP_ID;
	public static int GOBJP_DEPTH;
	public static int GOBJP_SEB;
	public static int GOBJP_FRAME;
	public static int GOBJP_X;
	public static int GOBJP_Y;
	public static int GOBJP_DARK;
	public static int GOBJP_LAYER;
	public static int GOBJP_END;
	
	//アニメーションオフセットがあるゲームオブジェクトプール
	//0:種別(ベースビットフィルタリング用)
	//1:ID
	//2:深度
	//3:SEBフラグ
	//4:フレーム
	//5:X
	//6:Y
	//7:暗所テーブルインデックス
	//8:レイヤー
	public int gameObjectPoolIndex_;
	
	//経営記録用
	public static int LOG_TIME;
	/// <summary>
	/// Log entry fields, closed by LOG_END. LOGMAX is a separate static int.
	/// </summary>
	public static int LOG_CHARA;
	public static int LOG_TYPE;
	public static int LOG_ARG;
	public static int LOG_END;
	public static int LOGMAX;

	//経営記録文字列は常に元の配列を残しておく必要がある
	public static int LOGTYPE_CHECKIN;
	/// <summary>
	/// Log types: check-in, check-out, continue and month.
	/// </summary>
	public static int LOGTYPE_CHECKOUT;
	public static int LOGTYPE_CONTINUE;
	public static int LOGTYPE_MONTH;
	
	//文字列テーブル
	public Vector strTable_;
	/// <summary>
	/// strTable_ is a per-instance Vector; saveLine_ is a per-instance int that starts at 0.
	/// </summary>
	public int saveLine_;
	
	//HUMANデータ中のイベント状態
	public static int HUMANFLAG_OUTLINE;
	/// <summary>
	/// Human event states: outline, reverse, bathrobe and nude.
	/// </summary>
	public static int HUMANFLAG_REVERSE;
	public static int HUMANFLAG_BATHROBE;
	public static int HUMANFLAG_NUDE;
	
	//グローバル乱数
	private static JRandom random;
	
	/// <summary>
	/// Per-instance coordinate pair, both 0 for each new AppData.
	/// </summary>
	public int settleX_;
	public int settleY_;
	
	/// <summary>
	/// These arrays are private, so only AppData code can reach them. Being static, there is one
	/// copy for the whole process, shared by every AppData, not one per instance.
	/// </summary>
	private static int[] adjustMapChip_cost;
	private static int[] adjustLinkedBuildings_tcost;
	private static MapChip[] adjustLinkedBuildings_mapchips;
	
	/// <summary>
	/// Private and per-instance, unlike the static arrays just above, so each AppData has its own
	/// copy.
	/// </summary>
	private int[] getAllStock_tmp;
	
	/**
	 * 吹き出し
	 */
	//収容キャラ数
	public static int FUKIDASHI_MANZOKU1;
	/// <summary>
	/// Six numbered MANZOKU entries, 1 to 6.
	/// </summary>
	public static int FUKIDASHI_MANZOKU2;
	public static int FUKIDASHI_MANZOKU3;
	public static int FUKIDASHI_MANZOKU4;
	public static int FUKIDASHI_MANZOKU5;
	public static int FUKIDASHI_MANZOKU6;
	
	//その他
	public static int FUKIDASHI_YOROSIKU;
	public static int FUKIDASHI_KAEROU;
	public static int FUKIDASHI_KANRYOU;
	public static int FUKIDASHI_UMAI;
	public static int FUKIDASHI_TANOSII;
	
	//食事:施設、食事
	public static int FUKIDASHI_IIYUDA;	
	
	//風呂:施設、入浴
	public static int FUKIDASHI_FOO;	
	
	//タバコ:施設、休憩
	public static int FUKIDASHI_MOGUMOGU;	
	
	//シャッター:案内所、肖像権
	public static int FUKIDASHI_SUTEKI;	
	
	//リゾート列車:行列、天効能無し
	public static int FUKIDASHI_MATA_KOYOU;
	public static int FUKIDASHI_AAA;
	
	//カレー
	public static int FUKIDASHI_MUNYAMUNYA;
	
	//家賃増大建設:案内所、報酬
	public static int FUKIDASHI_RACK_MONEY;
	
	public static int FUKIDASHI_MADAKANA;
	
	//ただのリゾート列車
	public static int FUKIDASHI_MADAKASHIRA;	
	
	//ただのリゾート列車
	public static int FUKIDASHI_MICHIGANAI;	
	
	public static int FUKIDASHI_KORENISIYOU;
	
	//お通し
	public static int FUKIDASHI_OCHA;	
	public static int FUKIDASHI_MEISAKUDA;
	public static int FUKIDASHI_SIBUI;
	
	//ミニラウンジ受付：お客様
	public static int FUKIDASHI_HOROYOI;
	
	//ミニラウンジ受付失敗？
	public static int FUKIDASHI_YATTA;
	
	//お土産 to be
	public static int FUKIDASHI_DOKIDOKI;
	
	//効能UP
	public static int FUKIDASHI_MOOD_UP;
	/// <summary>
	/// Mood, affinity and efficacy each come as an UP and DOWN pair, in that order.
	/// </summary>
	public static int FUKIDASHI_MOOD_DOWN;
	public static int FUKIDASHI_AFFINITY_UP;
	public static int FUKIDASHI_AFFINITY_DOWN;
	public static int FUKIDASHI_EFFICACY_UP;
	public static int FUKIDASHI_EFFICACY_DOWN;
	
	//旗建設
	public static int FUKIDASHI_LODGING_NEXT;

	/// <summary>
	/// Ends the FUKIDASHI_ group. FUKIDASHITEXT below is static readonly, so it can only be
	/// assigned in a static field initializer or the static constructor of AppData. readonly fixes
	/// only the array reference, so single strings in it can still be replaced.
	/// </summary>
	public static int FUKIDASHI_END;
	
	//吹き出しパラメータ
	public static int[] FUKIDASHIPARAM;
	
	//吹き出し文言
	public static readonly string[] FUKIDASHITEXT;
	
	/// <summary>
	/// Private static bool array, one copy shared by every AppData.
	/// </summary>
	private static bool[] drawZObjects_tmp;
	
	//分割写真温泉マージン
	public static int FILL_MARGIN_W;
	/// <summary>
	/// Width and height margins declared as a pair of static ints.
	/// </summary>
	public static int FILL_MARGIN_H;
}

}
