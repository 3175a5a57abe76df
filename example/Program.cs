// The start: plays the game server's part, setting up the shared components and calling each handler.
using ETHotfix;
using ETModel;

// Sets the app type and the shared singleton components before any handler runs, then drives each
// handler against one player and one role and prints what changed. Reusing the same player and
// role lets each step show the effect of the steps before it.
App.AppType = AppType.MgGuildDungeon;
SingleComponent<WordFilterComponent>.Instance = new() { Words = { "gm" } };
SingleComponent<NameComponent>.Instance = new();
SingleComponent<CupMatchComponent>.Instance = new() { State = "semi-final" };
// The stub's Awake counts loads, so the counter starts at 1 here and can reach 2 when the daily
// event at the end fires.
new DailyBossComponentAwakeSystem().Awake(SingleComponent<DailyBossComponent>.Instance = new());

var player = new Player { Guid = 1, Diamond = 300, Figure = { Name = "Tom" } };
var rename = new CMD_NAME_CHANGE();
// From 300 diamonds: Jerry is the free first rename, the repeat is refused as the same name, and
// gmJerry trips the filter. The test expects 200 for the paid rename, so Jack leaves 100 and Lily
// is refused.
foreach (var name in new[] { "Jerry", "Jerry", "gmJerry", "Jack", "Lily" })
{
	var reply = await rename.ProcessCommand(player, new DData { ["name"] = name });
	Console.WriteLine($"msg {rename.GetMsgID()} to {name}: {reply.QueryString("error") ?? "ok"}, diamonds {player.Diamond}");
}

var role = new Role();
await new PushZoneCupVote().Run(role, new DData { ["num"] = 5 });
await new EnterWorld_ZoneCup().Handle(new AsyncEvent.EnterWorld { Role = role });
Console.WriteLine($"vote coins {role.ZoneCupVoteCoin}, cup match {role.CupMatch}");

// The count is set back to 3 each run. The test expects RepairJP to reset it to 0 only on the
// first run, since repairs mark their keys on the role's SerProfile.
for (int run = 1; run <= 2; run++)
{
	role.ChallengeDungeonInfo.DailyCount = 3;
	RepairNone.Execute(role);
	RepairJP.Execute(role);
	Console.WriteLine($"repair run {run}: dungeon daily count 3 -> {role.ChallengeDungeonInfo.DailyCount}");
}

new Event_DailyBoss_Day().Run();

// The stub QueryMembersAsync sorts by score descending, so the type-1998 board lists 102 (90) and
// then 103 (60) first.
Api.Rank.Scores[(1, 7, "20261214")] = new() { [101] = 5, [102] = 8 };
Api.Rank.Scores[(1998, 7, "20261214")] = new() { [101] = 30, [102] = 90, [103] = 60 };
await new Theme_RallyDraw { ID = 7, Type = 1, Name = "Rally Draw", RankDate = "20261214" }.LogRanks(2);
