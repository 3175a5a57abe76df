// Stand-in for the game's shared model (GameShareModel) that the data repairs read and write.
namespace GameShareModel
{
	public class SerProfile
	{
		readonly HashSet<int> fixedKeys = new();
		public bool TrySetFixed(int key) => fixedKeys.Add(key);
	}
}

namespace GameShareModel.TDEntities
{
	public class ChallengeDungeonInfo { public int DailyCount; }
}

namespace GameShareModel.Commons
{
	using GameShareModel.TDEntities;

	public static class ChallengeDungeonInfoExtension
	{
		public static void ResetDailyState(this ChallengeDungeonInfo self) => self.DailyCount = 0;
	}
}
