using bririlin.unity.util;
using main;

namespace game
{
	/// <summary>
	/// One cell of the map: its chip model and the building standing on it.
	/// </summary>
	public class MapChip
	{
		public int xi_;
		public int yi_;
		public int modelId_ = -1;
		public Building building_;

		public MapChip(int xi, int yi)
		{
			xi_ = xi;
			yi_ = yi;
		}

		public data.ChipModel GetModel()
		{
			return modelId_ == -1 ? null : AppData.GetInstance().chipModels_[modelId_];
		}

		public int GetModelId()
		{
			return modelId_;
		}

		public bool Check(int flag)
		{
			data.ChipModel model = GetModel();
			return model != null && BitUtil.Check(model.flags_, flag);
		}

		public Building GetBuilding()
		{
			return GetBuilding(false);
		}

		/// <summary>
		/// A building still under construction counts only when includeConstruction is set.
		/// </summary>
		public Building GetBuilding(bool includeConstruction)
		{
			if (IsConstructing() && !includeConstruction)
			{
				return null;
			}
			return building_;
		}

		public int[] GetCenter()
		{
			return AppData.GetInstance().GetCellCenter(xi_, yi_);
		}

		public bool IsConstructing()
		{
			return building_ != null && building_.IsConstructing();
		}
	}
}
