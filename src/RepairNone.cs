/*
 * Runs a fixed sequence of data repairs on a role, handing each to RepairDorneTra, RepairJalleRo
 * or RepairHive along with its own integer key from the constants below. The calls run one after
 * another, in the order written, on the same Role.
 */
using ETModel;
using GameShareModel;
using GameShareModel.Commons;
using GameShareModel.TDEntities;

namespace ETHotfix
{
    public static class RepairNone
    {
		public const int KeyExample = 0;
		//每日刷新
		public const int RefreshHero14004 = 39;
		/// <summary>
		/// The key values here run from 39 to 54, with 46 and 50 left unassigned, and each call in
		/// Execute passes a different one.
		/// </summary>
		public const int RefreshTeam260326 = 40;
		public const int TotalCharge = 41;
		public const int RepairThemeDamage = 42;
		public const int RepairThemeDamageHive = 43;
		public const int RepairThemeDamageHive2 = 44;
		public const int RefreshRaceShop20260610 = 45;
		//试炼塔层级重置
		public const int RefreshTrialTowerLevel = 47;
	public const int RepairDrawScoreReward = 48;
	public const int RepairAnniversaryGameTargetClaim = 49;
	public const int RepairJobTrialBoxKey = 51;
		/// <summary>
		/// Together with key 45, these two keys feed RepairHive.RepairRefreshRaceShop, which
		/// Execute calls three times, once per key.
		/// </summary>
		public const int RefreshRaceShop20260723 = 52;
		public const int RefreshRaceShop20260724 = 53;
		public const int RepairActivityExceptionCompensationKey = 54;

		public static void Execute(Role self)
        {
            RepairDorneTra.RepairHero14004(self, RefreshHero14004);
            RepairJalleRo.RepairTotalCharge(self, TotalCharge);
            RepairDorneTra.RepairThemeDamage(self, RepairThemeDamage);
            RepairHive.RepairThemeDamage(self, RepairThemeDamageHive);
            RepairHive.RepairThemeDamage2(self, RepairThemeDamageHive2);
            RepairHive.RepairRefreshRaceShop(self, RefreshRaceShop20260610);
            RepairDorneTra.RepairRefreshTrialTowerLevel(self, RefreshTrialTowerLevel);
            RepairDorneTra.RepairDrawScoreRewardMail(self, RepairDrawScoreReward);
            RepairDorneTra.RepairAnniversaryGameTargetClaimStatus(self, RepairAnniversaryGameTargetClaim);
			// Besides its key, this call takes two text arguments: a title and a message
			// announcing that uncollected level box rewards are being reissued.
			RepairDorneTra.RepairJobTrialBox(self, RepairJobTrialBoxKey, "英魂大陆奖励补发", "根据历史英魂大陆层级箱子奖励补发，您未领取的奖励已经打包发送，请及时查收！");
			RepairHive.RepairRefreshRaceShop(self, RefreshRaceShop20260723);
			RepairHive.RepairRefreshRaceShop(self, RefreshRaceShop20260724);
			RepairDorneTra.RepairActivityExceptionCompensation(self, RepairActivityExceptionCompensationKey);
        }
    }
}
