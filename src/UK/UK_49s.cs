/*
 * Returns an empty address; CustomAction downloads lunchtime results, then adds teatime results
 * under the marker "T", and ParseDrawingNumbers passes that same "T" with 15 and "bonus-ball".
 */
using System;

namespace Update.AutoUpdate.Lotteries.UK
{
    public class UK_49s : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "";
        }

        public override void ParseDrawingNumbers()
        {
            this.ParseLottoNumbersComNumbers("T", 15, "bonus-ball", "");
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("uk49s-lunchtime", 6, false);
            DownloadAdditionalLottoNumbersComResults("uk49s-teatime", "T", 6, false);
        }
    }
}
