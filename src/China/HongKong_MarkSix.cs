using System;
using Classes.Lotteries.Helpers;

namespace Update.AutoUpdate.Lotteries.China
{
    public class HongKong_MarkSix : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            // The lottery id must be set before the identifiers are fetched.
            TheLotterLotteryId = 6;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            // https://lotterypost.com/game/3/results/hong-kong-mark-six
            ParseTheLotterSite(6, true, false);
        }
    }
}
