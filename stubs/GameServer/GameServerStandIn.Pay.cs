// The stand-in's pay tables (28672): the diamond packages on sale (money in cents) and the recharge total each
// VIP level starts at. Payment itself goes through the Android billing stand-in, not this server.
using System.Collections.Generic;
using torvatra;

namespace GameServer
{
    public sealed partial class GameServerStandIn
    {
        [Handles(ClientCmd.CMD_REQ_GET_PAY_MAININFO)]
        private IEnumerable<KeyValuePair<ClientCmd, object>> GetPayMainInfo(Session session, byte[] body)
        {
            ResGetPayMainInfo res = new ResGetPayMainInfo();
            uint[,] packages = { { 1, 600, 60, 0 }, { 2, 3000, 300, 30 }, { 3, 9800, 980, 100 } };
            for (int i = 0; i < packages.GetLength(0); i++)
            {
                PayDataInfo pay = new PayDataInfo();
                pay.id = packages[i, 0];
                pay.money = packages[i, 1];
                pay.diamond = packages[i, 2];
                pay.giveDiamond = packages[i, 3];
                res.payDataList.Add(pay);
            }
            uint[] vipStarts = { 1000, 5000, 20000 };
            for (int i = 0; i < vipStarts.Length; i++)
            {
                UpVipData vip = new UpVipData();
                vip.id = (uint)(i + 1);
                vip.hasMoney = vipStarts[i];
                res.vipData.Add(vip);
            }
            yield return Reply(ClientCmd.CMD_RES_GET_PAY_MAININFO, res);
        }
    }
}
