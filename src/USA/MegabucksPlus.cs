/*
 * Uses the shared base-class flow: CustomAction sets TheLotterLotteryId to 138 before downloading
 * identifiers; address creation and ParseTheLotterSite(5, true, false) are delegated.
 */
using System;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class MegabucksPlus : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return this.CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            this.TheLotterLotteryId = 138;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            ParseTheLotterSite(5, true, false);
        }   
    }
}
