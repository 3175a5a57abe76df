/*
 * Wires DailyBossComponent into the framework: its awake is forwarded to
 * DailyBossComponentSystem.Awake, and each "Daily" event runs the singleton component's daily
 * handling, but only in a process whose app type includes MgGuildDungeon.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class DailyBossComponentAwakeSystem : AwakeSystem<DailyBossComponent>
    {
        public override void Awake(DailyBossComponent self)
        {
            DailyBossComponentSystem.Awake(self);
        }
    }

    [Event("Daily")]
    public class Event_DailyBoss_Day: AEvent
    {
        public override void Run()
        {
            if(AppTypeHelper.Is(App.AppType,  AppType.MgGuildDungeon))
            {
                DailyBossComponentSystem.OnDailyEvent(SingleComponent<DailyBossComponent>.Instance);
            }
        }
    }
}
