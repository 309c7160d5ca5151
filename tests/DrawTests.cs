/*
 * Draws through AppData's number, scroll-bar and icon routines onto a recording Graphics and
 * compares the recorded calls as text. Sprite sources come from the placeholder com image, with
 * frames 16 pixels wide laid in rows by set.
 */
using bririlin.unity.ui;
using main;
using Xunit;

namespace tests
{
	public class DrawTests : GameTest
	{
		private readonly Graphics g_ = new Graphics();

		[Fact]
		public void NumberWithSignHeaderAndFooterAnchoredRightBottom()
		{
			// 5 characters of 16 with padding 1 are 84 wide; the minus is frame 45.
			app_.DrawNumImage(g_, AppData.RESCOM_SEB_NUM10, "1", -25, "2", 100, 50, 1, 4 | 64);
			// Header 1, minus, 2, 5 and footer 2 sit 17 apart. Anchored right at 100, the row
			// starts at 100 - 84 = 16, and bottom at 50 gives a top of 34. Row 368 is the NUM10
			// set.
			Assert.Equal(new string[]
			{
				"DrawImage com 16,368 16x16 at 16,34 16x16",
				"DrawImage com 720,368 16x16 at 33,34 16x16",
				"DrawImage com 32,368 16x16 at 50,34 16x16",
				"DrawImage com 80,368 16x16 at 67,34 16x16",
				"DrawImage com 32,368 16x16 at 84,34 16x16",
			}, g_.calls);
		}

		[Fact]
		public void MinusIsWrittenWhenTheSetHasNoSignFrame()
		{
			// A set of 40 frames lacks frame 45, so the minus is drawn as text, shadowed one pixel
			// down-right, and the digit still starts one slot on.
			app_.resCom_ = new ResourceManager("com", 74, 40, 16, 16, 0);
			app_.DrawNumImage(g_, AppData.RESCOM_SEB_NUM10, -3, 0, 0);
			Assert.Equal(new string[]
			{
				"DrawString \"-\" 1,1 #FFFFFF",
				"DrawString \"-\" 0,0 #000000",
				"DrawImage com 48,368 16x16 at 16,0 16x16",
			}, g_.calls);
		}

		[Fact]
		public void NumberTextCentredSkipsSpaces()
		{
			int width = app_.DrawNumImage(g_, AppData.RESCOM_SEB_NUM10, "1 2", 100, 50, 2, 2 | 32);
			// Three 16-wide slots with two gaps of 2 make 52. Centred on 100, the row starts at
			// 74, and the space's slot at 74 + 18 is left blank.
			Assert.Equal(52, width);
			Assert.Equal(new string[]
			{
				"DrawImage com 16,368 16x16 at 74,42 16x16",
				"DrawImage com 32,368 16x16 at 110,42 16x16",
			}, g_.calls);
		}

		[Fact]
		public void ScrollBarsDrawTheThumbInProportion()
		{
			app_.DrawVerticalScroll(g_, 10, 20, 6, 100, 10, 99, 25);
			// Position 10 puts the thumb 10 pixels down the track, 25 high.
			Assert.Contains("FillRect 10,30 6x25 #482123", g_.calls);
			app_.DrawVerticalScroll2(g_, 10, 20, 6, 100, 90, 99, 25);
			// Cut at the end of the track.
			Assert.Contains("FillRect 10,110 6x10 #F3D272", g_.calls);
			app_.DrawHorizontallScroll(g_, 20, 10, 100, 6, 10, 99, 25);
			Assert.Contains("FillRect 30,10 25x6 #482123", g_.calls);
			// Each bar records 5 more calls with a thumb than without one.
			Assert.Equal(8 + 9 + 8, g_.calls.Count);
		}

		[Fact]
		public void ScrollBarWithoutThumbDrawsOnlyItsTrack()
		{
			app_.DrawVerticalScroll(g_, 10, 20, 6, 100, 0, 99, 0);
			app_.DrawVerticalScroll2(g_, 10, 20, 6, 100, 0, 99, 0);
			app_.DrawHorizontallScroll(g_, 20, 10, 100, 6, 0, 99, 0);
			Assert.Equal(3 + 4 + 3, g_.calls.Count);
		}

		[Fact]
		public void IconIsAFrameOfTheIconSet()
		{
			app_.DrawIcon(g_, 5, 6, 2);
			// Frame 2 of the icon row at 208.
			Assert.Equal(new string[] { "DrawImage com 32,208 16x16 at 5,6 16x16" }, g_.calls);
		}
	}
}
