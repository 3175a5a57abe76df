/*
 * Applies per-role data repairs, each gated by a numeric key passed to SerProfile.TrySetFixed;
 * Execute runs only the challenge dungeon reset, using key 1.
 */
using ETModel;
using GameShareModel;
using GameShareModel.Commons;
using GameShareModel.TDEntities;

namespace ETHotfix
{
    public static class RepairJP
    {
		public const int KeyExample = 0;
		public const int KeyChallengeDungeonReset = 1;

		public static void Execute(Role self)
        {
            RepairChallengeDungeonReset(self, KeyChallengeDungeonReset);
        }

        public static void RepairExample(Role self, int key)
        {
            //数据固定关卡

            if (!self.SerProfile.TrySetFixed(key)) return;
        }

		/// <summary>
		/// When TrySetFixed(key) returns false, the method exits before ChallengeDungeonInfo is
		/// touched, so the daily reset depends entirely on that check.
		/// </summary>
		public static void RepairChallengeDungeonReset(Role self, int key)
		{
			//数据固定关卡

			if (!self.SerProfile.TrySetFixed(key)) return;

			//关卡内容
			ChallengeDungeonInfoExtension.ResetDailyState(self.ChallengeDungeonInfo);
		}
	}
}
