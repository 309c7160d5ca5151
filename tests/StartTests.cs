/*
 * Runs one frame-by-frame scenario through `main_.Update` and `Draw`. It checks that a delayed
 * talk waits behind an open popup, that the jingle reference clears once its sound stops, and that
 * the buffered talk appears on the frame the popup expires.
 */
using bririlin.unity.form;
using bririlin.unity.ui;
using data;
using form;
using main;
using Xunit;

namespace tests
{
	public class StartTests : GameTest
	{
		[Fact]
		public void FramesAgePopupsRunWaitingScriptsAndForgetTheStoppedJingle()
		{
			app_.save_.strs[AppData.SAVES_NAME] = "Ann";
			app_.eventMsgs_ = new string[] { "Welcome, <0>" };
			app_.eventData_ = new EventData[] { new EventData { execsScript_ = new int[][] { Line(5, 2), Line(EventData.SCR_TALK, 0, 1) } } };
			app_.eventNum_ = new int[1];
			app_.ExecEvent(0, null, null);
			app_.AddPopupMessage(AppData.POPUP_ASSIST, "Open", -1, 0, 2, 0);
			app_.PlayJingle(AppData.RESSOUND_SND_TITLE);

			// Records each draw call as text in `calls`, so the drawn popup label can be checked.
			Graphics g = new Graphics();
			main_.Update();
			main_.Draw(g);
			Assert.Contains(g.calls, c => c.StartsWith("DrawString \"Open\""));
			// The delayed talk comes due while the popup shows, so it waits in the buffer.
			main_.Update();
			Assert.Equal(0, app_.delayEvents_.Size());
			Assert.Equal(1, app_.popupScriptBuffer_.Size());

			// `PlayJingle` keeps the playing sound in `Main.jingle_` until an update finds it
			// stopped.
			Assert.NotNull(Main.jingle_);
			app_.resSound_.sound[AppData.RESSOUND_SND_TITLE].Stop();
			main_.Update();
			Assert.Null(Main.jingle_);

			// The popup lasts POPSPEED * 2 + 2 frames and the talk runs on the frame it goes.
			for (int frame = 4; frame <= AppData.POPSPEED * 2 + 2; ++frame)
			{
				main_.Update();
			}
			Assert.Equal(1, app_.popupMessages_.Size());
			Assert.Equal(0, FormManager.GetInstance().GetFormsNum());
			main_.Update();
			Assert.Equal(0, app_.popupMessages_.Size());
			SubForm talk = (SubForm)FormManager.GetInstance().GetForm(0);
			Assert.Equal("Welcome, Ann", talk.message_);
			// The talk line's character 1 is used because no ride-talk character is set in the
			// save.
			Assert.Equal(1, talk.chara_);
		}
	}
}
