// Stand-in for the maker's framework (bririlin.unity.form): forms on a stack.
using System.Collections.Generic;

namespace bririlin.unity.form
{
	public class FormBase
	{
		private readonly int id;

		public FormBase(int id)
		{
			this.id = id;
		}

		public int GetId()
		{
			return id;
		}

		/// <summary>
		/// Called when the form is popped from the FormManager.
		/// </summary>
		public virtual void OnPop()
		{
		}
	}

	public class FormManager
	{
		private static readonly FormManager instance = new FormManager();
		private readonly List<FormBase> forms = new List<FormBase>();

		public static FormManager GetInstance()
		{
			return instance;
		}

		public void Push(FormBase form)
		{
			forms.Add(form);
		}

		public void Pop(FormBase form)
		{
			if (forms.Remove(form))
			{
				form.OnPop();
			}
		}

		public int GetFormsNum()
		{
			return forms.Count;
		}

		public FormBase GetForm(int index)
		{
			return forms[index];
		}
	}
}
