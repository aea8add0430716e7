/*
 * Gets each draw through the shared draw-number lookup: CustomAction loads the draw list for id 43
 * into Tag, the address is the result page for that draw's number, and parsing reads six main
 * numbers without bonuses.
 */
using Update.AutoUpdate;
using System;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class Washington_Lotto : AutoUpdateBase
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
            TheLotterLotteryId = 43;
            DownloadDrawIdentifiersFromTheLotter();
        }

        #endregion ***** Draw interval times

        #region *** Drawing numbers

        public override void ParseDrawingNumbers()
        {
            ParseTheLotterSite(6, false, false);
        }

        #endregion ***** Drawing numbers
    }
}
