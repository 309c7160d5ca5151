/*
 * Tests event scripts: talk lines, waits, event counting and money terms. Each test installs its
 * event table with `Events`, then runs a script through `ExecEvent` or `ExecuteScript`. Frames
 * from `main_.Update` or `UpdatePopupScriptBuffer` release deferred lines. Shown talks are read
 * back from the form stack, and `delayEvents_` and `popupScriptBuffer_` hold deferred work between
 * steps.
 */
using bririlin.unity.form;
using data;
using form;
using main;
using Xunit;

namespace tests
{
	public class ScriptTests : GameTest
	{
		/// <summary>
		/// The form stack singleton, shared with the app, where talk lines push their forms.
		/// </summary>
		private readonly FormManager forms_ = FormManager.GetInstance();

		public ScriptTests()
		{
			// "<0>" in a message is replaced by the name passed to `ExecEvent`.
			app_.eventMsgs_ = new string[] { "Hello <0>", "Bye" };
		}

		/// <summary>
		/// Gives each script its own event id and a zeroed run count, so `CheckAlreadyEvent` starts
		/// false for every id.
		/// </summary>
		private void Events(params int[][][] scripts)
		{
			app_.eventData_ = new EventData[scripts.Length];
			for (int i = 0; i < scripts.Length; ++i)
			{
				app_.eventData_[i] = new EventData { execsScript_ = scripts[i] };
			}
			app_.eventNum_ = new int[scripts.Length];
		}

		private string TopMessage()
		{
			// The last form is the top of the stack, where the most recent talk sits.
			return ((SubForm)forms_.GetForm(forms_.GetFormsNum() - 1)).message_;
		}

		[Fact]
		public void EventTalksAndIsCounted()
		{
			Events(new int[][] { Line(EventData.SCR_TALK, 0, 3) });
			Assert.False(app_.CheckAlreadyEvent(0));
			SubForm talk = app_.ExecEvent(0, "Bo", null);
			Assert.Equal(SubForm.TYPE_TALK, talk.type_);
			Assert.Equal("Hello Bo", talk.message_);
			Assert.Equal(3, talk.chara_);
			Assert.Same(talk, forms_.GetForm(0));
			Assert.True(app_.CheckAlreadyEvent(0));
		}

		[Fact]
		public void UnknownEventIdsAreRefused()
		{
			Events(new int[][] { Line(EventData.SCR_TALK, 0) });
			// Both ids fall outside the one-entry table, so nothing runs and no count changes.
			Assert.Null(app_.ExecEvent(-1, null, null));
			Assert.Null(app_.ExecEvent(1, null, null));
			Assert.False(app_.CheckAlreadyEvent(1));
			Assert.Equal(0, app_.eventNum_[0]);
		}

		[Fact]
		public void WaitLineRunsTheRestLater()
		{
			Events(new int[][] { Line(5, 3), Line(EventData.SCR_TALK, 1) });
			// The command-5 line with 3 defers the rest, so no form shows until the third update.
			Assert.Null(app_.ExecEvent(0, null, null));
			main_.Update();
			main_.Update();
			Assert.Equal(0, forms_.GetFormsNum());
			main_.Update();
			Assert.Equal("Bye", TopMessage());
			Assert.Equal(0, app_.delayEvents_.Size());
		}

		[Fact]
		public void WaitLineWithAnHourWaitsForThatHour()
		{
			Events(new int[][] { Line(5, 0, 9), Line(EventData.SCR_TALK, 1) });
			app_.ExecEvent(0, null, null);
			main_.Update();
			Assert.Equal(1, app_.delayEvents_.Size());
			// Setting the clock to 9:00:59 releases the line that waits for hour 9.
			app_.save_.ints[AppData.SAVEI_TIME] = 9 * 3600 + 59;
			main_.Update();
			Assert.Equal("Bye", TopMessage());
		}

		[Fact]
		public void TalkGoesOnOnceItsFormIsPopped()
		{
			app_.save_.ints[AppData.SAVEI_RIDE_TALK_CHARA] = 4;
			Events(new int[][] { Line(EventData.SCR_TALK, 0), Line(EventData.SCR_TALK, 1) });
			SubForm first = app_.ExecEvent(0, "Al", null);
			// The ride-talk character in the save overrides the line's own character.
			Assert.Equal(4, first.chara_);
			main_.Update();
			// The second talk waits while the first form is still open.
			Assert.Equal(1, forms_.GetFormsNum());
			app_.save_.ints[AppData.SAVEI_RIDE_TALK_CHARA] = 0;
			forms_.Pop(first);
			main_.Update();
			Assert.Equal("Bye", TopMessage());
			// The save value was reset to 0 before the pop, yet the second talk still uses
			// character 4.
			Assert.Equal(4, ((SubForm)forms_.GetForm(0)).chara_);
		}

		[Fact]
		public void TalkWaitsWhilePopupsShowAndTheScriptGoesOn()
		{
			Events(new int[][] { Line(EventData.SCR_TALK, 1, 2), Line(5, 7) });
			app_.AddPopupMessage(AppData.POPUP_ASSIST, "news");
			// A visible popup holds back the talk, while the following wait line is still queued.
			Assert.Null(app_.ExecEvent(0, null, null));
			Assert.Equal(0, forms_.GetFormsNum());
			Assert.Equal(1, app_.delayEvents_.Size());
			app_.UpdatePopupScriptBuffer();
			Assert.Equal(0, forms_.GetFormsNum());
			app_.ClearPopupMessages();
			app_.UpdatePopupScriptBuffer();
			Assert.Equal("Bye", TopMessage());
			// Once the popups clear, the buffered talk runs and the buffer empties.
			Assert.Equal(0, app_.popupScriptBuffer_.Size());
		}

		[Fact]
		public void OnlyTheTalkCommandDoesSomething()
		{
			// No form is shown and null is returned for any of these commands.
			Assert.Null(app_.ExecuteScript(Line(15, 0), true, null, null));
			Assert.Null(app_.ExecuteScript(new int[][] { Line(18), Line(EventData.SCR_PLAN) }, true, null, null, 0));
			Assert.Equal(0, forms_.GetFormsNum());
		}

		[Fact]
		public void WaitInAScriptOfNoEventIsDropped()
		{
			Events(new int[][] { Line(EventData.SCR_TALK, 0) });
			app_.ExecuteScript(new int[][] { Line(5, 0), Line(EventData.SCR_TALK, 1) }, true, null, null, 0);
			// A delay queued by a script run outside an event carries id -1 and is discarded on
			// the next update without running its talk.
			Assert.Equal(-1, ((game.DelayEvent)app_.delayEvents_.ElementAt(0)).id_);
			main_.Update();
			Assert.Equal(0, app_.delayEvents_.Size());
			Assert.Equal(0, forms_.GetFormsNum());
		}

		[Fact]
		public void TermsHoldOnEnoughMoney()
		{
			app_.save_.lngs[AppData.SAVEL_MONEY] = 100;
			Assert.True(app_.CheckTermScript(null));
			Assert.True(app_.CheckTermScript(new int[0][]));
			Assert.True(app_.CheckTermScript(new int[][] { Line(EventData.TERM_MONEY, 100) }));
			// One unmet term fails the whole list, even when an earlier term holds.
			Assert.False(app_.CheckTermScript(new int[][] { Line(EventData.TERM_MONEY, 50), Line(EventData.TERM_MONEY, 101) }));
		}
	}
}
