/*
 * Declares a character with a name and a head skin index.
 */
namespace data
{
	public class Character
	{
		public string name_;
		//頭スキン: AppData.resHead_のインデックス
		public int head_;
	}
}
