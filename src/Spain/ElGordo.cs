/*
 * Returns an empty address and relies on base-class helpers: CustomAction downloads with key
 * "el-gordo" and 5, and ParseDrawingNumbers parses with "*".
 */
using System;

namespace Update.AutoUpdate.Lotteries.Spain
{
    public class ElGordo : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("el-gordo", 5, false);
        }

        public override void ParseDrawingNumbers()
        {
            this.ParseLottoNumbersComNumbers("*", "");
        }
    }
}
