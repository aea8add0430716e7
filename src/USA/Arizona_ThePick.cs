using System;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class Arizona_ThePick : AutoUpdateBase
    {
        /// <summary>
        /// Uses the shared TheLotter address builder, which returns "", so DownloadWebPage fetches
        /// nothing.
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
