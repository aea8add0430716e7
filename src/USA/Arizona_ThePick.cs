using System;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class Arizona_ThePick : AutoUpdateBase
    {
        /// <summary>
        /// Uses the shared TheLotter address builder: the result page of the draw number listed for
        /// the draw date.
        /// </summary>
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            TheLotterLotteryId = 115;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            ParseTheLotterSite(6, false, false);
        }
    }
}
