/*
 * Downloads Canada 6/49 results in CustomAction through DownloadLottoNumbersComResults with
 * "canada-6-49", 6 and false. ParseDrawingNumbers reads them with ParseLottoNumbersComNumbers("*",
 * "*"), and CreateWebAddress returns an empty string.
 */
using System;
using Classes.Lotteries.Helpers;

namespace Update.AutoUpdate.Lotteries.Canada
{
    public class Lotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            // noop
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("canada-6-49", 6, false);
        }

        public override void ParseDrawingNumbers()
        {
            ParseLottoNumbersComNumbers("*", "*");
        }
    }
}
