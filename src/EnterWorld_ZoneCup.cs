/*
 * Syncs the singleton CupMatchComponent's state to each role entering the world; nothing is
 * awaited, so the task completes at once.
 */
using ETModel;

namespace ETHotfix
{
	[AsyncEvent]
	public class EnterWorld_ZoneCup: AAsyncEvent<AsyncEvent.EnterWorld>
	{
        protected override async ETTask Run(AsyncEvent.EnterWorld arg)
        {
            CupMatchSystem.Sync(SingleComponent<CupMatchComponent>.Instance, arg.Role);
            await ETTask.CompletedTask;
        }
    }
}
