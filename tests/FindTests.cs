/*
 * Exercises how AppData marks items, investments and efficacies as found: which entries a timing
 * or cost picks, what popups and forms follow, and that repeat calls add nothing. The constructor
 * adds a selling category 1 and one event message. The helpers build items in that category and
 * investments for client 7, and PopupTexts reads popup strings back off a recorded draw.
 */
using System.Linq;
using bririlin.unity.form;
using bririlin.unity.ui;
using data;
using form;
using main;
using Xunit;

namespace tests
{
	public class FindTests : GameTest
	{
		public FindTests()
		{
			app_.eventMsgs_ = new string[] { "Found" };
			app_.categoryData_ = new CategoryData[] { new CategoryData(), new CategoryData { flags_ = CategoryData.FLAG_SALE } };
		}

		private static ItemData Item(string name, int timing, params int[][] terms)
		{
			return new ItemData { name_ = name, findTiming_ = timing, termsScript_ = terms, category_ = 1, saleNum_ = 1 };
		}

		private static InvestData Invest(int id, int cost, int interval)
		{
			return new InvestData { id_ = id, name_ = "I" + id, cost_ = cost, updateInterval_ = interval, client_ = 7 };
		}

		private string[] PopupTexts()
		{
			// POPSPEED + 1 updates leave every popup fully grown, so its text is drawn.
			for (int frame = 0; frame <= AppData.POPSPEED; ++frame)
			{
				app_.UpdatePopupMessage();
			}
			Graphics g = new Graphics();
			app_.DrawPopupMessage(g, 320);
			// Keeps the quoted text of each DrawString call.
			return g.calls.Where(c => c.StartsWith("DrawString")).Select(c => c.Split('"')[1]).ToArray();
		}

		[Fact]
		public void ItemsAreFoundAtTheirTimingWhenTheirTermsHold()
		{
			app_.itemData_ = new ItemData[]
			{
				Item("a", 1), Item("b", 2), Item("c", -1), Item("d", 1, new int[] { EventData.TERM_MONEY, 500 }), null,
			};
			// Timing 1 finds a only: d needs 500 money, which the fresh save lacks, and the null
			// entry is passed over.
			Assert.True(app_.UpdateFindItems(1, false));
			Assert.Equal(new int[] { 1, 0, 0, 0 }, app_.itemData_.Take(4).Select(i => i.state_));
			// A timing of -1 finds b, whose timing is 2, but not c, whose own timing is -1; the
			// next call finds nothing new and returns false.
			Assert.True(app_.UpdateFindItems(-1));
			Assert.Equal(new int[] { 1, 1, 0, 0 }, app_.itemData_.Take(4).Select(i => i.state_));
			Assert.False(app_.UpdateFindItems(-1));
		}

		[Fact]
		public void OnceFindsOneItem()
		{
			app_.itemData_ = new ItemData[] { Item("a", 1), Item("b", 1) };
			// The third argument stops after the first find, leaving b unfound.
			Assert.True(app_.UpdateFindItems(1, false, true));
			Assert.Equal(ItemData.STATE_UNFINDED, app_.itemData_[1].state_);
		}

		[Fact]
		public void MerchantPopupNeedsTheFlagAndASaleCategory()
		{
			ItemData arrival = Item("Tea", 1);
			arrival.flags_ = ItemData.FLAG_ARRIVAL;
			ItemData plain = Item("Fan", 1);
			ItemData notSold = Item("Map", 1);
			notSold.category_ = 0;
			app_.itemData_ = new ItemData[] { arrival, plain, notSold, Item("Cap", 1) };
			app_.SetFindItem(3, true);
			// Without FLAG_MERCHANT, a find adds no popup.
			Assert.Equal(0, app_.popupMessages_.Size());
			app_.save_.ints[AppData.SAVEI_FLAG] = AppData.FLAG_MERCHANT;
			app_.SetFindItem(0, true);
			app_.SetFindItem(1, true);
			app_.SetFindItem(2, true);
			// The plain item gets the new-sale line, the arrival item gets the stocked line, and
			// the category-0 item gets none. Fan's line is drawn before Tea's, although Tea was
			// found first.
			Assert.Equal(new string[] { "『<co=000080>Fan</co>』が新発売", "『<co=000080>Tea</co>』を入荷" }, PopupTexts());
		}

		[Fact]
		public void FoundItemRunsItsScriptOnce()
		{
			ItemData item = Item("Tea", 1);
			item.execsScript_ = new int[][] { new int[] { EventData.SCR_TALK, 0 } };
			app_.itemData_ = new ItemData[] { item };
			app_.SetFindItem(0, false);
			app_.SetFindItem(0, false);
			// The talk script runs on the first find only, so one form is pushed.
			Assert.Equal(1, FormManager.GetInstance().GetFormsNum());
		}

		[Fact]
		public void CheapestInvestIsFoundFirst()
		{
			app_.investData_ = new InvestData[]
			{
				Invest(0, 300, 1), Invest(1, 100, 1), Invest(2, 200, 1), Invest(3, 50, InvestData.UPDATE_NONE), Invest(4, 10, 2),
			};
			// With 1, only invest 1 is found, the cheapest of the interval-1 ones; 3 (UPDATE_NONE)
			// and 4 (interval 2) are passed over.
			Assert.Equal(1, app_.UpdateFindInvest(false, true, 1));
			Assert.Equal(new int[] { 0, 1, 0, 0, 0 }, app_.investData_.Select(i => i.state_));
			// With -1, the rest are found except the UPDATE_NONE one, and the count, 3, is
			// returned.
			Assert.Equal(3, app_.UpdateFindInvest(false, false, -1));
			Assert.Equal(new int[] { 1, 1, 1, 0, 1 }, app_.investData_.Select(i => i.state_));
		}

		[Fact]
		public void InvestSetsTheTalkerAndPopsUpOnce()
		{
			InvestData invited = Invest(1, 100, 1);
			invited.inviteChara_ = 5;
			invited.findScript_ = new int[][] { new int[] { EventData.SCR_TALK, 0 } };
			app_.investData_ = new InvestData[] { Invest(0, 100, 1), invited };
			app_.SetFindInvest(0, true);
			// Finding an invest makes its client, 7, the ride talker, but no popup shows without
			// FLAG_INVEST.
			Assert.Equal(7, app_.save_.ints[AppData.SAVEI_RIDE_TALK_CHARA]);
			Assert.Equal(0, app_.popupMessages_.Size());
			app_.save_.ints[AppData.SAVEI_FLAG] = AppData.FLAG_INVEST;
			app_.SetFindInvest(1, true);
			app_.SetFindInvest(1, true);
			// inviteChara_ 5 takes the place of the client, and the second find adds neither a
			// second popup nor a second form.
			Assert.Equal(5, app_.save_.ints[AppData.SAVEI_RIDE_TALK_CHARA]);
			Assert.Equal(new string[] { "投資『<co=008000>I1</co>』が追加" }, PopupTexts());
			// The find script's talk form speaks as chara 5.
			Assert.Equal(5, ((SubForm)FormManager.GetInstance().GetForm(0)).chara_);
			Assert.Equal(1, FormManager.GetInstance().GetFormsNum());
		}

		[Fact]
		public void NewEfficacyPushesItsNotice()
		{
			app_.efficacyData_ = new EfficacyData[] { new EfficacyData(), new EfficacyData() };
			app_.SetFindEfficacy(0, false);
			// Without the notice flag, the efficacy is only marked found.
			Assert.Equal(0, FormManager.GetInstance().GetFormsNum());
			app_.SetFindEfficacy(1, true);
			SubForm notice = (SubForm)FormManager.GetInstance().GetForm(0);
			Assert.Equal(SubForm.TYPE_NEW_EFFICACY, notice.type_);
			Assert.Same(app_.efficacyData_[1], notice.efficacy_);
			Assert.Equal(EfficacyData.STATE_FINDED, app_.efficacyData_[0].state_);
		}
	}
}
