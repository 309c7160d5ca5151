/*
 * Drives AppData's popup list frame by frame and checks what a recorded draw shows: the
 * three-slice band, growing and shrinking over POPSPEED frames, character and human art, the
 * speech-bubble arrow, and the side shift in overlap pad mode. It also checks how each
 * AddPopupMessage overload fills the int array and how popups are found, removed and cleared by
 * key.
 */
using System.Linq;
using bririlin.unity.ui;
using data;
using main;
using Xunit;

namespace tests
{
	public class PopupTests : GameTest
	{
		/// <summary>
		/// The int array holds the message's numbers at fixed PMSG indexes.
		/// </summary>
		private static int[] Ints(object[] popup)
		{
			return (int[])popup[AppData.PMSG_INTARY];
		}

		private Graphics Draw(bool fukidashi)
		{
			Graphics g = new Graphics();
			app_.DrawPopupMessage(g, 320, fukidashi);
			return g;
		}

		[Fact]
		public void PopupShowsInThreeSlicesAndIsGoneAfterItsLength()
		{
			// Started 10 frames in, past its growth, the band is full height from the first draw.
			app_.AddPopupMessage(AppData.POPUP_ASSIST, "Hi", 7, 10, 20, 0);
			// A left slice of 10, a stretched middle of 190 and a right slice of 40 fill the
			// 240-wide screen at top 299, inside a clip to the screen.
			Assert.Equal(new string[]
			{
				"ClipRect 0,0 240x320",
				"DrawImage com 0,240 10x16 at 0,299 10x16",
				"DrawImage com 200,240 40x16 at 200,299 40x16",
				"DrawImage com 10,240 190x16 at 10,299 190x16",
				"DrawString \"Hi\" 6,306 size 10 anchor 17 #1E1E1E",
				"PopClip",
			}, Draw(false).calls);
			// The popup is still listed after the update that reaches POPSPEED * 2 + 19 and is
			// gone after the next one.
			for (int frame = 10; frame < AppData.POPSPEED * 2 + 20; ++frame)
			{
				app_.UpdatePopupMessage();
			}
			Assert.NotNull(app_.GetPopupMessage(7));
			app_.UpdatePopupMessage();
			Assert.Null(app_.GetPopupMessage(7));
		}

		[Fact]
		public void OverloadsFillTheMessageFields()
		{
			app_.AddPopupMessage(AppData.POPUP_ASSIST, "a");
			app_.AddPopupMessage(AppData.POPUP_MERCHANT, "b", 3);
			app_.AddPopupMessage(AppData.POPUP_ASSIST, "c", 2, 9);
			app_.AddPopupMessage(AppData.POPUP_CHARA, "d", 5, 1, 8, 0, false, 2, new int[] { 4 });
			object[][] popups = Enumerable.Range(0, 4).Select(i => (object[])app_.popupMessages_.ElementAt(i)).ToArray();
			// Fields the overload does not take get -1, POPLENGTH, 0 or 1; the lone int of the
			// three-argument form lands in the fifth field.
			Assert.Equal(new int[] { -1, AppData.POPUP_ASSIST, AppData.POPLENGTH, -1, 0, 1, -1 }, Ints(popups[0]));
			Assert.Equal(new int[] { -1, AppData.POPUP_MERCHANT, AppData.POPLENGTH, -1, 3, 1, -1 }, Ints(popups[1]));
			Assert.Equal(new int[] { 2, AppData.POPUP_ASSIST, 9, -1, 0, 1, -1 }, Ints(popups[2]));
			// In the full form, the false flag gives 0 where the others have 1, and the int array
			// is kept as PMSG_ARG.
			Assert.Equal(new int[] { 1, AppData.POPUP_CHARA, 8, 5, 0, 0, 2 }, Ints(popups[3]));
			Assert.Equal(new int[] { 4 }, (int[])popups[3][AppData.PMSG_ARG]);
			// Without that argument, PMSG_ARG stays null.
			Assert.Null(popups[0][AppData.PMSG_ARG]);
		}

		[Fact]
		public void RemovingByKeyAndClearing()
		{
			app_.AddPopupMessage(AppData.POPUP_ASSIST, "a", 1, 0, 9, 0);
			app_.AddPopupMessage(AppData.POPUP_ASSIST, "b", 2, 0, 9, 0);
			app_.AddPopupMessage(AppData.POPUP_ASSIST, "c", 1, 0, 9, 0);
			// Both popups with key 1 go, while the one with key 2 stays and GetPopupMessage finds
			// it.
			app_.RemovePopupMessages(1);
			Assert.Equal(1, app_.popupMessages_.Size());
			Assert.Null(app_.GetPopupMessage(1));
			Assert.Same(app_.popupMessages_.ElementAt(0), app_.GetPopupMessage(2));
			app_.ClearPopupMessages();
			Assert.Equal(0, app_.popupMessages_.Size());
		}

		[Fact]
		public void PopupWaitsThenGrowsAndShrinks()
		{
			app_.AddPopupMessage(AppData.POPUP_ASSIST, "a", -1, 0, 3, 2);
			app_.UpdatePopupMessage();
			// After one update nothing is drawn yet and its start field is still 0; growth begins
			// on the next update.
			Assert.DoesNotContain(Draw(false).calls, c => c.StartsWith("DrawImage"));
			Assert.Equal(0, Ints(app_.GetPopupMessage(-1))[AppData.PMSGINT_START]);
			app_.UpdatePopupMessage();
			// One frame of POPSPEED grown: 21 * 1 / 5 = 4 high.
			Assert.Contains("DrawImage com 0,240 10x16 at 0,316 10x16", Draw(false).calls);
			for (int frame = 1; frame < AppData.POPSPEED; ++frame)
			{
				app_.UpdatePopupMessage();
			}
			// After POPSPEED grown frames the band is full height, top 299.
			Assert.Contains("DrawImage com 0,240 10x16 at 0,299 10x16", Draw(false).calls);
			// The last frame shrinks it back to 4 high.
			for (int frame = AppData.POPSPEED; frame < AppData.POPSPEED * 2 + 3; ++frame)
			{
				app_.UpdatePopupMessage();
			}
			Assert.Contains("DrawImage com 0,240 10x16 at 0,316 10x16", Draw(false).calls);
		}

		[Fact]
		public void CharaAndHumanPopupsDrawThePerson()
		{
			app_.characters_ = new Character[] { new Character { name_ = "Kei", head_ = 1 } };
			app_.AddPopupMessage(AppData.POPUP_CHARA, "", -1, 10, 20, 0, true, 0, new int[] { 12345, 3 });
			var calls = Draw(false).calls;
			// The chara popup's left slice comes from x 48 of the sheet, not 0.
			Assert.Contains("DrawImage com 48,240 10x16 at 0,299 10x16", calls);
			// Body and head go at the right edge, with the head 16 above the body's top.
			Assert.Contains("DrawImage body 0,960 16x24 at 220,295 16x24", calls);
			Assert.Contains("DrawImage head 0,16 16x16 at 220,279 16x16", calls);
			Assert.Contains("DrawString \"Kei\" 38,306 size 10 anchor 2 #1E1E1E", calls);
			Assert.Contains("DrawString \"所持金\" 109,306 size 10 anchor 4 #3C64C8", calls);
			// The first arg value, 12345, shows as the money gain with a plus sign and thousands
			// separators.
			Assert.Contains("DrawString \"+12,345円\" 208,306 size 10 anchor 4 #1E1E1E", calls);
			// Popularity: its icon, then ";3" in NUM10 frames 11 and 3.
			Assert.Contains("DrawImage com 0,848 16x16 at 48,304 16x16", calls);
			Assert.Contains("DrawImage com 176,368 16x16 at 76,306 16x16", calls);
			Assert.Contains("DrawImage com 48,368 16x16 at 92,306 16x16", calls);

			app_.ClearPopupMessages();
			app_.AddPopupMessage(AppData.POPUP_HUMAN, "Guest", -1, 10, 20, 0, true, 0);
			calls = Draw(false).calls;
			Assert.Contains("DrawImage body 0,960 16x24 at 220,295 16x24", calls);
			// A human popup draws the body but shows its message text where a chara popup puts the
			// name.
			Assert.Contains("DrawString \"Guest\" 6,306 size 10 anchor 17 #1E1E1E", calls);
		}

		[Fact]
		public void FukidashiDrawsOnlyTheUpArrowOnceGrown()
		{
			app_.characters_ = new Character[] { new Character { name_ = "Kei" } };
			app_.AddPopupMessage(AppData.POPUP_CHARA, "", -1, 10, 20, 0, true, 0, new int[] { 1, 0 });
			app_.AddPopupMessage(AppData.POPUP_ASSIST, "Hi", -1, 10, 20, 0);
			// With the speech-bubble flag set, only the up arrow of the grown chara popup is
			// drawn, and the assist popup adds nothing.
			Assert.Equal(new string[]
			{
				"ClipRect 0,0 240x320",
				"DrawImage com 0,912 16x16 at 224,304 16x16",
				"PopClip",
			}, Draw(true).calls);
			// Still growing: no arrow.
			app_.ClearPopupMessages();
			app_.AddPopupMessage(AppData.POPUP_CHARA, "", -1, AppData.POPSPEED, 20, 0, true, 0, new int[] { 1, 0 });
			Assert.Equal(2, Draw(true).calls.Count);
		}

		[Fact]
		public void OverlapPadModeMovesTheBandBySideKeys()
		{
			app_.sysSave_.ints[AppData.SYSSAVEI_PADMODE] = surface.GamePad.MODE_OVERLAP;
			surface.GameView.GetInstance().sideSoftWidth_ = 20;
			app_.AddPopupMessage(AppData.POPUP_ASSIST, "Hi", -1, 10, 20, 0);
			var calls = Draw(false).calls;
			// Band and text move right by sideSoftWidth_, 20 pixels.
			Assert.Contains("DrawImage com 0,240 10x16 at 20,299 10x16", calls);
			Assert.Contains("DrawImage com 200,240 40x16 at 220,299 40x16", calls);
			Assert.Contains("DrawString \"Hi\" 26,306 size 10 anchor 17 #1E1E1E", calls);
		}
	}
}
