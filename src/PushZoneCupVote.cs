/*
 * Handles a push by adding the integer "num" argument to the role's zone cup vote coins with a
 * fixed label, completing without awaiting.
 */
using ETModel;

namespace ETHotfix
{
    public class PushZoneCupVote : IPushHandler
    {
        public override string Name => nameof(PushZoneCupVote);
	    public override async ETTask Run(Role role, DData args)
        {
            role.AddZoneCupVoteCoin(args.QueryInt("num"), "巅峰王者");
            await ETTask.CompletedTask;
        }
    }
}
