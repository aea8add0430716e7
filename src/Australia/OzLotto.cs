/*
 * Downloads Oz Lotto results in CustomAction through DownloadLottoNumbersComResults with
 * "oz-lotto", 7 and false. ParseDrawingNumbers then reads them with
 * ParseLottoNumbersComNumbers("*", "*"), and CreateWebAddress returns an empty string.
 */
using System;
using Classes.Lotteries.Helpers;


namespace Update.AutoUpdate.Lotteries.Australia
{
    public class OzLotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            // noop
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("oz-lotto", 7, false);
        }

        public override void ParseDrawingNumbers()
        {
            // OzLotto - 20:00
            ParseLottoNumbersComNumbers("*", "*");
        }
    }
}
