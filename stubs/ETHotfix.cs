// Stand-in for the rest of the game server's hotfix code, its rank server and its analytics (TA) log.
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public abstract class RoleCommand
	{
		public abstract ushort GetMsgID();
		public abstract ETTask<DData> ProcessCommand(Player player, DData args);
	}

	public abstract class IPushHandler
	{
		public abstract string Name { get; }
		public abstract ETTask Run(Role role, DData args);
	}

	public static class ResponseUtil
	{
		public static DData Success => new();
		public static DData CommonError(string key) => new() { ["error"] = key };
	}

	public static class WordFilterSystem
	{
		public static async ETTask<string> VerifyRoleName(WordFilterComponent self, Player player, string name) =>
			string.IsNullOrEmpty(name) ? "Name_Empty" : self.Words.Any(name.Contains) ? "Name_Illegal" : null;
	}

	public static class NameComponentSystem
	{
		public static async ETTask<bool> TrySetName(NameComponent self, long guid, string name) =>
			self.Names.TryAdd(name, guid) || self.Names[name] == guid;
	}

	public static class DailyBossComponentSystem
	{
		public static void Awake(DailyBossComponent self) => Console.WriteLine($"daily boss data loaded ({++self.Loads})");
		public static void OnDailyEvent(DailyBossComponent self) => Awake(self);
	}

	public static class CupMatchSystem
	{
		public static void Sync(CupMatchComponent self, Role role) => role.CupMatch = self.State;
	}

	public static class TA
	{
		public static void LogRename(Player player, string oldName) =>
			Console.WriteLine($"TA rename {player.Guid}: {oldName ?? "null"} -> {player.Name}");
		public static void LogRank(int type, int id, string rankDate, string name, List<KeyValuePair<long, long>> datas) =>
			Console.WriteLine($"TA rank {type} {id} {rankDate} {name}: {string.Join(" ", datas)}");
	}

	public static class Api
	{
		public static class Rank
		{
			public static Dictionary<(int, int, string), Dictionary<long, long>> Scores = new();
			public static async ETTask<List<KeyValuePair<long, long>>> QueryMembersAsync(int type, int id, int start, int count, string rankDate) =>
				Scores.GetValueOrDefault((type, id, rankDate), new()).OrderByDescending(m => m.Value).Skip(start - 1).Take(count).ToList();
		}
	}

	public class Theme_RankHomoTask
	{
		public int ID, Type;
		public string Name, RankDate;
		public ETTask LogRanks(int count) => LogTARank(count);
		protected virtual async ETTask LogTARank(int count) =>
			TA.LogRank(Type, ID, RankDate, Name, await Api.Rank.QueryMembersAsync(Type, ID, 1, count, RankDate));
	}

	public static class RepairDorneTra
	{
		public static void RepairHero14004(Role self, int key) => Repair(self, key);
		public static void RepairThemeDamage(Role self, int key) => Repair(self, key);
		public static void RepairRefreshTrialTowerLevel(Role self, int key) => Repair(self, key);
		public static void RepairDrawScoreRewardMail(Role self, int key) => Repair(self, key);
		public static void RepairAnniversaryGameTargetClaimStatus(Role self, int key) => Repair(self, key);
		public static void RepairJobTrialBox(Role self, int key, string title, string content) => Repair(self, key);
		public static void RepairActivityExceptionCompensation(Role self, int key) => Repair(self, key);

		public static void Repair(Role self, int key, [CallerMemberName] string name = null)
		{
			if (!self.SerProfile.TrySetFixed(key)) return;
			Console.WriteLine($"repair {key}: {name}");
		}
	}

	public static class RepairJalleRo
	{
		public static void RepairTotalCharge(Role self, int key) => RepairDorneTra.Repair(self, key);
	}

	public static class RepairHive
	{
		public static void RepairThemeDamage(Role self, int key) => RepairDorneTra.Repair(self, key);
		public static void RepairThemeDamage2(Role self, int key) => RepairDorneTra.Repair(self, key);
		public static void RepairRefreshRaceShop(Role self, int key) => RepairDorneTra.Repair(self, key);
	}
}
