using main;

namespace game
{
	/// <summary>
	/// A building; its footprint runs from (xi_, yi_) toward lower indices.
	/// </summary>
	public class Building
	{
		public int xi_;
		public int yi_;
		public int modelId_;
		public bool constructing_;

		public data.ChipModel GetModel()
		{
			return AppData.GetInstance().chipModels_[modelId_];
		}

		public bool IsConstructing()
		{
			return constructing_;
		}
	}
}
