/*
 * Returns an empty web address and delegates the rest to base-class helpers: CustomAction
 * downloads results with key "german-lotto" and 6, and ParseDrawingNumbers reads them back.
 */
using System;

namespace Update.AutoUpdate.Lotteries.Germany
{
    public class Lotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "";
        }

        public override void CustomAction()
        {            
            DownloadLottoNumbersComResults("german-lotto", 6, false);
        }

        public override void ParseDrawingNumbers()
        {
            ParseLottoNumbersComNumbers("*", "");
        }
    }
}
