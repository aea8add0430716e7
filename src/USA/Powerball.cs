/*
 * Reads draws from yearly results pages: the empty address makes DownloadWebPage skip downloading,
 * CustomAction fills Tag with five-number entries by date, and parsing takes that date's entry;
 * "powerball" is compared only when two bonus entries are stored.
 */
using System;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class Powerball : AutoUpdateBase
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
            DownloadLottoNumbersComResults("powerball", 5, false);
        }

        #endregion ***** Draw interval times

        #region *** Drawing numbers

        public override void ParseDrawingNumbers()
        {
            ParseLottoNumbersComNumbers("powerball", "");
        }

        #endregion ***** Drawing numbers
    }
}
