/*
 * Downloads Irish Lotto results in CustomAction through DownloadLottoNumbersComResults with
 * "irish-lotto", 6 and false. ParseDrawingNumbers reads them with ParseLottoNumbersComNumbers("*",
 * ""), and CreateWebAddress returns an empty string.
 */
using System;
using Classes.Lotteries.Helpers;

namespace Update.AutoUpdate.Lotteries.Ireland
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
            DownloadLottoNumbersComResults("irish-lotto", 6, false);
        }

        public override void ParseDrawingNumbers()
        {
            ParseLottoNumbersComNumbers("*", "");
        }
    }
}
