/*
 * Uses the shared base-class flow: CustomAction sets TheLotterLotteryId to 10 before
 * DownloadDrawIdentifiersFromTheLotter, and parsing passes 6, true, true to ParseTheLotterSite.
 */
using System;

namespace Update.AutoUpdate.Lotteries.Sweden
{
    public class VikingLotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return this.CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            this.TheLotterLotteryId = 10;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            ParseTheLotterSite(6, true, true);
        }
    }
}
