/*
 * Hands this lottery to base-class helpers: CustomAction sets TheLotterLotteryId to 124 before
 * DownloadDrawIdentifiersFromTheLotter, and address building and parsing go to
 * CreateTheLotterWebAddress and ParseTheLotterSite.
 */
using System;

namespace Update.AutoUpdate.Lotteries.Greece
{
    public class Lotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return this.CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            this.TheLotterLotteryId = 124;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            ParseTheLotterSite(6, true, false);
        }
    }
}
