/*
 * Checks AppData's save-data and helper routines against fixed inputs. It covers Human, script and
 * stock vectors written to one byte stream and read back in the same order, and bool and int
 * packing. It also covers BGM and jingle handling on the sound array, money and high scores in the
 * save arrays, the calendar, text parsing, vector conversion, random draws and the HTTP error
 * text. Each test begins from GameTest's fresh Main.Start.
 */
using System.Linq;
using bririlin.unity.io;
using data;
using game;
using java.io;
using java.lang;
using java.util;
using main;
using Xunit;

namespace tests
{
	public class DataTests : GameTest
	{
		/// <summary>
		/// Fills a Vector in argument order; a null item is kept as an element.
		/// </summary>
		private static Vector VectorOf(params object[] items)
		{
			Vector vector = new Vector();
			foreach (object item in items)
			{
				vector.AddElement(item);
			}
			return vector;
		}

		[Fact]
		public void HumansAndScriptsReadBackWhatWasWritten()
		{
			ByteArrayOutputStream os = new ByteArrayOutputStream();
			// The second Human is default-built, and reading it back gives queueXi_ -1.
			app_.SerializeHumans(os, VectorOf(new Human { type_ = 2, x_ = -1.5f, y_ = 40, queueXi_ = 3, queueYi_ = 4, queueIndex_ = 1, queueDirection_ = 2 }, new Human()));
			// A null vector is written too and reads back as null, so every read below must follow
			// the write order on this one stream.
			app_.SerializeHumans(os, null);
			app_.SerializeScripts(os, VectorOf(new int[] { 1, -2, 300000 }, new int[0]));
			ByteArrayInputStream stream = new ByteArrayInputStream(os.ToByteArray());
			Vector humans = app_.DeserializeHumans(stream);
			Human human = (Human)humans.ElementAt(0);
			Assert.Equal(new object[] { 2, -1.5f, 40f, 3, 4, 1, 2 }, new object[] { human.type_, human.x_, human.y_, human.queueXi_, human.queueYi_, human.queueIndex_, human.queueDirection_ });
			Assert.Equal(-1, ((Human)humans.ElementAt(1)).queueXi_);
			Assert.Null(app_.DeserializeHumans(stream));
			Vector scripts = app_.DeserializeScripts(stream);
			Assert.Equal(new int[] { 1, -2, 300000 }, (int[])scripts.ElementAt(0));
			Assert.Empty((int[])scripts.ElementAt(1));
		}

		[Fact]
		public void StockIsWrittenSparselyAndSizedByTheItems()
		{
			ByteArrayOutputStream os = new ByteArrayOutputStream();
			app_.SerializeStock(os, new int[] { 0, 5, -1, 2 });
			app_.SerializeStock(os, null);
			// Only 5 and 2 go out: a big-endian count of 2, then a one-byte index and a two-byte
			// value per entry (1 gives 5, 3 gives 2). The 0 and the -1 are dropped, and null is
			// written as the int -1, four bytes of 255.
			Assert.Equal(new byte[] { 0, 0, 0, 2, 1, 0, 5, 3, 0, 2, 255, 255, 255, 255 }, os.ToByteArray());
			// The read-back array takes its length from itemData_, here 6, so unwritten indexes,
			// including the two past the last written one, stay 0.
			app_.itemData_ = new ItemData[6];
			ByteArrayInputStream stream = new ByteArrayInputStream(os.ToByteArray());
			Assert.Equal(new int[] { 0, 5, 0, 2, 0, 0 }, app_.DeserializeStock(stream));
			Assert.Null(app_.DeserializeStock(stream));
		}

		[Fact]
		public void BoolAndIntArraysHonourTheirSize()
		{
			byte[] bools = app_.BooleanToByteArray(new bool[] { true, false, true });
			Assert.Equal(new bool[] { true, false, true }, app_.ByteArrayToBoolean(bools));
			// A given size cuts the result short or pads it with false.
			Assert.Equal(new bool[] { true, false }, app_.ByteArrayToBoolean(bools, 2));
			Assert.Equal(new bool[] { true, false, true, false }, app_.ByteArrayToBoolean(bools, 4));
			byte[] ints = app_.IntToByteArray(new int[] { 7, -8 });
			Assert.Equal(new int[] { 7, -8 }, app_.ByteArrayToInt(ints));
			Assert.Equal(new int[] { 7 }, app_.ByteArrayToInt(ints, 1));
			// The int reader pads with 0 in the same way.
			Assert.Equal(new int[] { 7, -8, 0 }, app_.ByteArrayToInt(ints, 3));
			// The first int is the high word and the second the low: 1 shifted up 32 bits, plus -1
			// read unsigned as 0xFFFFFFFF.
			Assert.Equal(0x1FFFFFFFFL, app_.IntsToLong(1, -1));
		}

		[Fact]
		public void BgmStopsTheOtherBgmAndJingleIsHandedToMain()
		{
			bririlin.unity.ui.Sound[] sound = app_.resSound_.sound;
			app_.PlayBgm(AppData.RESSOUND_SND_MAIN1);
			app_.PlaySe(8);
			app_.PlayBgm(AppData.RESSOUND_SND_MAIN2);
			// Starting MAIN2 stops MAIN1, but sound effect 8 keeps playing, so only slots 2 and 8
			// are on.
			Assert.Equal(new int[] { 0, 0, 2, 0, 0, 0, 0, 0, 2 }, sound.Take(9).Select(s => s.GetState()));
			// A playing track is left alone, and so is any other.
			app_.PlaySe(AppData.RESSOUND_SND_MAIN1);
			app_.PlayBgm(AppData.RESSOUND_SND_MAIN2);
			Assert.Equal(2, sound[AppData.RESSOUND_SND_MAIN1].GetState());
			app_.PlayJingle(5);
			Assert.Equal(2, sound[5].GetState());
			// PlayJingle also hands its Sound to Main.jingle_, which GameTest clears before each
			// test.
			Assert.Same(sound[5], Main.jingle_);
		}

		[Fact]
		public void MoneyMovesTheHighScoreUntilTheEnding()
		{
			app_.save_.strs[AppData.SAVES_NAME] = "Ann";
			// AddMoney and SubMoney return the new total, and the high score follows the best
			// total along with the current save name.
			Assert.Equal(100, app_.AddMoney(100));
			Assert.Equal(70, app_.SubMoney(30));
			app_.save_.strs[AppData.SAVES_NAME] = "Bo";
			// 80 is below the 100 reached under Ann, so neither the score nor the name changes.
			Assert.Equal(80, app_.AddMoney(10));
			Assert.Equal(100, app_.GetMoneyHighScore());
			// Once SAVEI_ENDING is set, even a total of 1080 leaves the high score at 100.
			app_.save_.ints[AppData.SAVEI_ENDING] = 1;
			app_.AddMoney(1000);
			Assert.Equal(100, app_.GetMoneyHighScore());
			Assert.Equal("Ann", app_.sysSave_.strs[AppData.SYSSAVES_MONEY_HIGHSCORE_NAME]);
		}

		[Fact]
		public void HighScoresKeepTheirOwnPlaces()
		{
			app_.SetHighScore(1);
			app_.SetNetHighScore(2);
			app_.SetMoneyHighScore(3);
			app_.SettMoneyNetHighScore(4);
			Assert.Equal(new long[] { 1, 2, 3, 4 }, new long[] { app_.GetHighScore(), app_.GetNetHighScore(), app_.GetMoneyHighScore(), app_.GettMoneyNetHighScore() });
			// The four scores sit in sysSave_.lngs in this order, and that array holds nothing
			// else.
			Assert.Equal(new long[] { 1, 2, 3, 4 }, app_.sysSave_.lngs);
		}

		[Fact]
		public void CalendarOfTwentyEightDayMonths()
		{
			Assert.Equal(413, app_.DateToDays(1, 2, 3));
			// DateToTime is DateToDays times 86400 seconds, plus the last argument.
			Assert.Equal(413 * 86400 + 5, app_.DateToTime(1, 2, 3, 5));
			// Month index to season: months 2 to 4 give 0, 5 to 7 give 1, 8 to 10 give 2, and 11,
			// 0 and 1 give 3.
			Assert.Equal(new int[] { 3, 3, 0, 0, 0, 1, 1, 1, 2, 2, 2, 3 }, Enumerable.Range(0, 12).Select(app_.GetSeason));
			// 30 frames are 1500 ms, which is 50 ms a frame.
			Assert.Equal(1500, app_.FrameToMilliSecond(30));
		}

		[Fact]
		public void TextAndVectorsBecomeArrays()
		{
			Assert.Equal(new int[] { 1, 2, 3 }, AppData.GetIntArray("1,2,3"));
			// Rows are split on '&' and values on ','; minus signs are kept.
			Assert.Equal(new int[][] { new int[] { 1, -2 }, new int[] { 3 } }, AppData.GetInt2Array("1,-2&3"));
			Assert.Equal(new int[] { 4, 5 }, app_.IntegerVectorToIntAry(VectorOf(new JInteger(4), new JInteger(5))));
			// mapchips_ is filled by Main.Start, so a real chip from the map is used.
			MapChip chip = app_.map_.mapchips_[1][2];
			Assert.Equal(new MapChip[] { chip }, app_.MapChipVectorToArray(VectorOf(chip)));
			Building building = new Building();
			FastVector fast = new FastVector();
			fast.AddElement(building);
			// A FastVector is accepted as a Vector, and a null element stays null in the array.
			Assert.Equal(new Building[] { building }, app_.BuildingVectorToArray(fast));
			Assert.Equal(new Building[] { building, null }, app_.BuildingVectorToArray(VectorOf(building, null)));
		}

		[Fact]
		public void RandomStaysInRangeAndHttpErrorHasADefault()
		{
			int[] draws = Enumerable.Range(0, 200).Select(i => AppData.Random(3)).ToArray();
			Assert.All(draws, n => Assert.InRange(n, 0, 2));
			// All three values turn up among the 200 draws.
			Assert.Equal(3, draws.Distinct().Count());
			// With Http.errorText null, as GameTest leaves it, a fixed message is returned; once
			// set, the set text is returned instead.
			Assert.Equal("通信を許可し電波状況\nを確認して下さい", app_.GetHttpErrorText());
			Http.errorText = "timeout";
			Assert.Equal("timeout", app_.GetHttpErrorText());
		}
	}
}
