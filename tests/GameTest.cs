using System.Globalization;
using bririlin.unity.form;
using bririlin.unity.io;
using main;
using Xunit;

// AppData, FormManager and the other singletons are shared state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
	/// <summary>
	/// Each test starts the game as the engine does: Main.Start on a 240x320 screen.
	/// </summary>
	public abstract class GameTest
	{
		protected readonly Main main_ = new Main();
		protected readonly AppData app_ = AppData.GetInstance();

		protected GameTest()
		{
			CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
			FormManager forms = FormManager.GetInstance();
			while (forms.GetFormsNum() > 0)
			{
				forms.Pop(forms.GetForm(0));
			}
			UnityEngine.Screen.width = 240;
			UnityEngine.Screen.height = 320;
			main_.Start();
			app_.ClearPopupMessages();
			Main.jingle_ = null;
			Http.errorText = null;
		}

		protected static int[] Line(params int[] line)
		{
			return line;
		}
	}
}
