/*
 * Handles message 1008, a rename request. It rejects an unchanged name, a name the word filter
 * refuses, or a player short of 200 diamonds once the initial-name record exists. Only then does
 * it reserve the name, apply it and charge on repeat renames.
 */
using ETModel;
using System;

namespace ETHotfix
{
    public class CMD_NAME_CHANGE : RoleCommand
    {
        public override ushort GetMsgID()
        {
            return 1008;
        }

        public override async ETTask<DData> ProcessCommand(Player player, DData args)
        {
            string newName = args.QueryString("name");
            if (player.Name == newName)
                return ResponseUtil.CommonError("Name_Same");

            // A non-null result is the error key sent back to the client.
            var ret = await WordFilterSystem.VerifyRoleName(SingleComponent<WordFilterComponent>.Instance, player, newName);
            if (ret != null)
                return ResponseUtil.CommonError(ret);

            if (player.HasRecord(PlayerRecord.InitNameStatus))
            {
                if(!player.CheckDiamond(200))
                {
                    return ResponseUtil.CommonError("Name_NotEnough_Diamond");
                }
            }

            // Reservation comes after every check, so a rejected request never claims the name.
            bool isSet = await NameComponentSystem.TrySetName(SingleComponent<NameComponent>.Instance, player.Guid, newName);
            if (!isSet)
            {
                return ResponseUtil.CommonError("Name_Repeat");
            }

            string oldName = player.Name;
            player.Figure.Name = newName;

            // The 200-diamond charge and old-name logging happen only when SetRecord returns
            // false.
            if (!player.SetRecord(PlayerRecord.InitNameStatus))
            {
                player.UseDiamond(200, "改名");
                TA.LogRename(player, oldName);
            }
            else
            {
                TA.LogRename(player, null);
            }

            return ResponseUtil.Success;
        }
    }
}
