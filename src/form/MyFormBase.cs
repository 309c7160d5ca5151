using bririlin.unity.form;

namespace form
{
	public class MyFormBase : FormBase
	{
		public MyFormBase(int id)
			: base(id)
		{
		}

		/// <summary>
		/// Puts args[i] in place of each &lt;i&gt;; other markup such as &lt;co=000080&gt; stays.
		/// </summary>
		public static string LT(string text, params object[] args)
		{
			for (int i = 0; i < args.Length; ++i)
			{
				text = text.Replace("<" + i + ">", System.Convert.ToString(args[i]));
			}
			return text;
		}

		/// <summary>
		/// Money as digits with thousands commas, followed by the unit: 1234567 gives "1,234,567円".
		/// </summary>
		public static string YEN(string unit, long value)
		{
			return value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture) + unit;
		}
	}
}
