/*
 * xUnit tests for the rename command, the vote push, the enter-world cup sync, the daily boss
 * event, two repair jobs and the rally draw rank log. xUnit builds a new JobTests for each test,
 * so the constructor resets the static singletons and App.AppType and sends Console output to a
 * fresh StringWriter. The assertions read player, role or component state, or the captured console
 * lines written by the TA and repair stubs.
 */
using ETHotfix;
using ETModel;
using Xunit;

public class JobTests
{
	StringWriter log = new();
	Player player = new() { Guid = 1, Diamond = 250, Figure = { Name = "Tom" } };
	Role role = new();

	public JobTests()
	{
		App.AppType = AppType.MgGuildDungeon;
		SingleComponent<WordFilterComponent>.Instance = new() { Words = { "gm" } };
		// Ann is already held by guid 2, so renaming player 1 to Ann must give Name_Repeat.
		SingleComponent<NameComponent>.Instance = new() { Names = { ["Ann"] = 2 } };
		SingleComponent<CupMatchComponent>.Instance = new() { State = "final" };
		new DailyBossComponentAwakeSystem().Awake(SingleComponent<DailyBossComponent>.Instance = new());
		// Console is redirected after the Awake call, so its load line stays out of the log that
		// the tests compare exactly.
		Console.SetOut(log);
	}

	async Task<string> Rename(string name) =>
		(await new CMD_NAME_CHANGE().ProcessCommand(player, new DData { ["name"] = name })).QueryString("error");

	[Fact]
	public async Task RenameIsFreeFirstThenCosts200()
	{
		Assert.Null(await Rename("Jerry"));
		Assert.Null(await Rename("Jack"));
		// After the free rename and the paid one, 250 - 200 leaves 50, which is less than the
		// third rename needs.
		Assert.Equal("Name_NotEnough_Diamond", await Rename("Lily"));
		Assert.Equal(("Jack", 50), (player.Name, player.Diamond));
		// The first rename is expected to log its old name as null, even though the figure started
		// as Tom.
		Assert.Equal("TA rename 1: null -> Jerry\nTA rename 1: Jerry -> Jack\n", log.ToString());
	}

	[Fact]
	public async Task RenameRefusesSameFilteredAndTakenNames()
	{
		Assert.Equal("Name_Same", await Rename("Tom"));
		Assert.Equal("Name_Illegal", await Rename("gmTom"));
		Assert.Equal("Name_Repeat", await Rename("Ann"));
		// Refused renames must change neither the name nor the log.
		Assert.Equal(("Tom", ""), (player.Name, log.ToString()));
	}

	[Fact]
	public async Task PushCreditsVoteCoins()
	{
		await new PushZoneCupVote().Run(role, new DData { ["num"] = 5 });
		Assert.Equal(5, role.ZoneCupVoteCoin);
	}

	[Fact]
	public async Task EnterWorldSyncsCupMatch()
	{
		await new EnterWorld_ZoneCup().Handle(new AsyncEvent.EnterWorld { Role = role });
		Assert.Equal("final", role.CupMatch);
	}

	[Theory]
	[InlineData(AppType.MgGuildDungeon, 2)]
	[InlineData(AppType.Gate, 1)]
	public void DailyReloadsBossOnGuildDungeonOnly(AppType appType, int loads)
	{
		App.AppType = appType;
		new Event_DailyBoss_Day().Run();
		// The constructor's Awake already made Loads 1, so 2 means the event reloaded and 1 means
		// it skipped on Gate.
		Assert.Equal(loads, SingleComponent<DailyBossComponent>.Instance.Loads);
	}

	[Fact]
	public void RepairJPResetsDungeonOnce()
	{
		// The first pass expects 3 reset to 0. The second expects 3 to stay, because the key is
		// already marked fixed on this role.
		foreach (int expected in new[] { 0, 3 })
		{
			role.ChallengeDungeonInfo.DailyCount = 3;
			RepairJP.Execute(role);
			Assert.Equal(expected, role.ChallengeDungeonInfo.DailyCount);
		}
	}

	[Fact]
	public void RepairNoneRunsEachKeyOnce()
	{
		RepairNone.Execute(role);
		RepairNone.Execute(role);
		var lines = log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		// Repair prints only when TrySetFixed adds a new key, so two runs are expected to give
		// just the 13 lines of the first. Three of them carry the caller name
		// RepairRefreshRaceShop.
		Assert.Equal(13, lines.Length);
		Assert.Equal(3, lines.Count(l => l.EndsWith("RaceShop")));
	}

	[Fact]
	public async Task RallyDrawLogsBaseRankThenBestDraws()
	{
		Api.Rank.Scores[(1, 7, "d")] = new() { [1] = 5 };
		Api.Rank.Scores[(1998, 7, "d")] = new() { [1] = 30, [2] = 90, [3] = 60 };
		await new Theme_RallyDraw { ID = 7, Type = 1, Name = "R", RankDate = "d" }.LogRanks(2);
		// The one-member type-1 board logs [1, 5]. The 1998 board logs its top two, 90 and then
		// 60, and drops 30.
		Assert.Equal("TA rank 1 7 d R: [1, 5]\nTA rank 1998 7 d R: [2, 90] [3, 60]\n", log.ToString());
	}
}
