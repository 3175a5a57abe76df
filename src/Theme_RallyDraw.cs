/*
 * Runs the inherited rank logging, then queries members of rank type 1998 for this theme and logs
 * them.
 */
namespace ETHotfix
{
    public class Theme_RallyDraw : Theme_RankHomoTask
    {
        protected override async ETModel.ETTask LogTARank(int count)
        {
            // Awaited first, so the base logging finishes before the extra rank is queried.
            await base.LogTARank(count);

            int type = 1998;

            var datas = await Api.Rank.QueryMembersAsync(type, ID, 1, count, this.RankDate);

            TA.LogRank(type, ID, RankDate, Name, datas);
        }
    }
}
