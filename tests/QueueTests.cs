/*
 * Checks AppData's customer queues on a small map: counting, indexing and finding queued humans by
 * building or by cell, working out where the next one stands, and popping menu forms. The
 * constructor places a 2x1 shop, model 1 with three placements, over cells (5,5) and (4,5), and a
 * lobby entrance at (2,2). mapchips_ is indexed by row, then column.
 */
using bririlin.unity.form;
using data;
using form;
using game;
using main;
using Xunit;

namespace tests
{
	public class QueueTests : GameTest
	{
		private readonly Building shop_ = new Building { xi_ = 5, yi_ = 5, modelId_ = 1 };

		public QueueTests()
		{
			app_.chipModels_ = new ChipModel[AppData.CHIP_LOBBY_ENTRANCE + 1];
			app_.chipModels_[1] = new ChipModel { placements_ = new int[3][], sizeWidth_ = 2, sizeHeight_ = 1 };
			app_.chipModels_[AppData.CHIP_LOBBY_ENTRANCE] = new ChipModel { placements_ = new int[1][] };
			app_.map_.mapchips_[5][5].building_ = shop_;
			app_.map_.mapchips_[5][4].building_ = shop_;
			app_.map_.mapchips_[5][5].modelId_ = 1;
			app_.map_.mapchips_[2][2].modelId_ = AppData.CHIP_LOBBY_ENTRANCE;
		}

		/// <summary>
		/// Adds a human already standing in a queue at cell (xi,yi), with its index and direction.
		/// </summary>
		private Human Queue(int xi, int yi, int index, int dir, int type)
		{
			Human human = new Human { type_ = type, queueXi_ = xi, queueYi_ = yi, queueIndex_ = index, queueDirection_ = dir };
			app_.humans_.AddElement(human);
			return human;
		}

		[Fact]
		public void QueuesMatchByBuildingOrByCell()
		{
			Human first = Queue(5, 5, 0, 0, Human.TYPE_CUSTOMER);
			Human second = Queue(4, 5, 1, 0, Human.TYPE_CUSTOMER);
			Human other = Queue(8, 8, 0, 0, Human.TYPE_CUSTOMER + 1);
			// A default Human belongs to no queue and is never counted.
			app_.humans_.AddElement(new Human());
			// Both shop cells count as one queue, and -1 matches any type.
			Assert.Equal(2, app_.GetQueueNum(5, 5, -1));
			Assert.Equal(2, app_.GetQueueNum(4, 5, Human.TYPE_CUSTOMER));
			// The last argument leaves that human out of the count.
			Assert.Equal(1, app_.GetQueueNum(5, 5, -1, first));
			Assert.Equal(1, app_.GetQueueNum(8, 8, -1));
			// The other human's type is not TYPE_CUSTOMER.
			Assert.Equal(0, app_.GetQueueNum(8, 8, Human.TYPE_CUSTOMER));
			Assert.Equal(0, app_.GetQueueNum(8, 9, -1));

			// The highest queue index is 1; without second it is 0, and it is -1 where no one
			// queues.
			Assert.Equal(1, app_.GetLastQueueIndex(5, 5, -1));
			Assert.Equal(0, app_.GetLastQueueIndex(5, 5, -1, second));
			Assert.Equal(-1, app_.GetLastQueueIndex(1, 1, -1));
			Assert.Same(second, app_.GetQueueHuman(5, 5, -1, 1));
			Assert.Same(other, app_.GetQueueHuman(8, 8, -1, 0));
			// No one holds index 3.
			Assert.Null(app_.GetQueueHuman(5, 5, -1, 3));
		}

		[Fact]
		public void ShopUnderConstructionQueuesOnlyByCell()
		{
			shop_.constructing_ = true;
			Queue(4, 5, 0, 0, Human.TYPE_CUSTOMER);
			// While constructing_ is set, the shop does not join its cells, so (5,5) has no one
			// and (4,5) counts alone.
			Assert.Equal(0, app_.GetQueueNum(5, 5, -1));
			Assert.Equal(1, app_.GetQueueNum(4, 5, -1));
		}

		[Fact]
		public void OrderPositionCountsThoseAheadAndTurnsByDirection()
		{
			Queue(8, 2, 0, 1, Human.TYPE_CUSTOMER);
			Queue(8, 2, 1, 1, Human.TYPE_CUSTOMER);
			Queue(8, 2, 2, 1, Human.TYPE_CUSTOMER);
			Queue(8, 2, 2, 3, Human.TYPE_CUSTOMER);
			// Three ahead: offset (3,0) turned to (0,3), four pixels a queue step, from cell (8,3).
			Assert.Equal(new int[] { 96 - 24, 96 + 12, 0 }, app_.GetOrderPosition(8, 2, 1, 3, null));
			// At the head of the line: the cell (9,2) itself.
			Assert.Equal(new int[] { 128, 96, 0 }, app_.GetOrderPosition(8, 2, 0, 0, null));
			// The shop's three placements share the first offset.
			Assert.Equal(new int[] { 32, 96, 0 }, app_.GetOrderPosition(5, 5, 0, 4, null));
		}

		[Fact]
		public void LobbyEntranceLineGrowsPastTheTable()
		{
			app_.map_.mapchips_[2][3].modelId_ = 1;
			for (int i = 0; i < 7; ++i)
			{
				Queue(2, 2, 0, 0, Human.TYPE_CUSTOMER);
				Queue(3, 2, 0, 0, Human.TYPE_CUSTOMER);
			}
			// At the lobby entrance, the seven humans push the spot seven steps of (8,4) past its
			// start (32,48), beyond the table's end.
			Assert.Equal(new int[] { 32 + 7 * 8, 48 + 7 * 4, 0 }, app_.GetOrderPosition(2, 2, 0, 1, null));
			// Elsewhere the last offset of the table, (4,0), is the end.
			Assert.Equal(new int[] { 48 + 4 * 8, 56 + 4 * 4, 0 }, app_.GetOrderPosition(3, 2, 0, 1, null));
		}

		[Fact]
		public void MenuFormsAreAllPopped()
		{
			FormManager forms = FormManager.GetInstance();
			SubForm talk = new SubForm(SubForm.TYPE_TALK);
			GameForm game = new GameForm();
			SubForm menu = new SubForm(SubForm.TYPE_MENU);
			menu.delayEvent_ = new DelayEvent(-1, 0, 0, -1, 0, null, null);
			forms.Push(new SubForm(SubForm.TYPE_MENU));
			forms.Push(talk);
			forms.Push(game);
			forms.Push(menu);
			// Returns true when menus were removed: both menu SubForms go, while the talk form and
			// the game form stay in order.
			Assert.True(app_.RemoveAllMenuForms());
			Assert.Equal(2, forms.GetFormsNum());
			Assert.Same(talk, forms.GetForm(0));
			Assert.Same(game, forms.GetForm(1));
			// The popped menu's delay event moves to app_.delayEvents_.
			Assert.Same(menu.delayEvent_, app_.delayEvents_.ElementAt(0));
		}
	}
}
