/*
 * Reads draws from yearly results pages rather than a per-draw page: the empty address makes
 * DownloadWebPage skip downloading, CustomAction fills Tag with five-number entries by date, and
 * parsing takes that date's entry with any bonus.
 */
using System;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class California_SuperLotto : AutoUpdateBase
    {
        #region *** Create web address

        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "";
        }

        #endregion ***** Create web address

        #region *** Draw interval times

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("california-superlotto", 5, false);
        }

        #endregion ***** Draw interval times

        #region *** Drawing numbers

        public override void ParseDrawingNumbers()
        {
            ParseLottoNumbersComNumbers("*", "");
        }

        #endregion ***** Drawing numbers
    }
}
