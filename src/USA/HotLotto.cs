/*
 * Gets each draw through the shared draw-number lookup: CustomAction loads the draw list for id 74
 * into Tag, the address is the result page for that draw's number, and parsing reads five main
 * numbers plus the first bonus.
 */
using Update.AutoUpdate;
using System;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class HotLotto : AutoUpdateBase
    {
        #region *** Create web address

        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return CreateTheLotterWebAddress();
        }

        #endregion ***** Create web address

        #region *** Draw interval times

        public override void CustomAction()
        {
            TheLotterLotteryId = 74;
            DownloadDrawIdentifiersFromTheLotter();
        }

        #endregion ***** Draw interval times

        #region *** Drawing numbers

        public override void ParseDrawingNumbers()
        {
            ParseTheLotterSite(5, true, false);
        }

        #endregion ***** Drawing numbers
    }
}
