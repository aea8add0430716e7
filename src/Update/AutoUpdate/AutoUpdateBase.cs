/*
 * Supplies the shared download-and-parse machinery that each lottery class overrides. A run for
 * one draw goes through DownloadWebPage(DateTime), which records CurrentDrawingDateTime, asks
 * CreateWebAddress for an address and, unless it is empty, fills WebSiteContent and
 * WebSiteContentLines. The parsers read that content, or Tag, and append to CurrentNumbers and set
 * BonusNumber1 and BonusNumber2. Tag holds a Hashtable built in CustomAction: either date keys to
 * comma-separated numbers from yearly results pages, or listed dates to draw numbers from a
 * draw-list page, which CreateTheLotterWebAddress needs before it can build an address. The header
 * properties feed WebPageDownloader, and the remaining helpers parse number lists and compare
 * dates.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Collections;
using System.Globalization;

namespace Update.AutoUpdate
{
    /// <summary>
    /// One instance holds the state of the draw being processed; the parsers append to
    /// CurrentNumbers and never clear it, so the list keeps earlier numbers unless it is replaced
    /// through the setter.
    /// </summary>
    public class AutoUpdateBase
    {
        #region *** public methods

        /// <summary>
        /// Set only by DownloadWebPage(DateTime); it is empty for classes whose CreateWebAddress
        /// returns an empty string.
        /// </summary>
        public string WebAddress { get { return _webAddress; } }

        /// <summary>
        /// Holds the downloaded page split into non-empty lines; DownloadWebPage replaces its
        /// contents only when a download returns text.
        /// </summary>
        public List<string> WebSiteContentLines { get { return _webSiteContentLines; } set { _webSiteContentLines = value; } }

        /// <summary>
        /// Every reader casts this to Hashtable, so it must hold one before the parse and address
        /// helpers run; only GetTagHashtableValue turns a failed cast or lookup into null.
        /// </summary>
        public object Tag { get { return _tag; } set { _tag = value; } }

        /// <summary>
        /// Both bonuses stay int.MinValue unless a parser sets them.
        /// </summary>
        public int BonusNumber1 { get { return _bonusNumber1; } set { _bonusNumber1 = value; } }
        public int BonusNumber2 { get { return _bonusNumber2; } set { _bonusNumber2 = value; } }

        /// <summary>
        /// Set by DownloadWebPage(DateTime) before CreateWebAddress is called, and used as the
        /// lookup date by the parsers and CreateTheLotterWebAddress.
        /// </summary>
        public DateTime CurrentDrawingDateTime { get { return _currentDrawingDateTime; } }
        public List<int> CurrentNumbers { get { return _currentNumbers; } set { _currentNumbers = value; } }


        /// <summary>
        /// Read by WebPageDownloader.ReadPageContent: a non-empty value turns the request into an
        /// upload of this body instead of a plain download.
        /// </summary>
        public string PostData { get { return _postData; } set { _postData = value; } }
        /// <summary>
        /// Each of these headers is sent only when its value is not empty.
        /// </summary>
        public string ContentType { get { return _contentType; } set { _contentType = value; } }
        public string Host { get { return _host; } set { _host = value; } }
        public string Accept { get { return _accept; } set { _accept = value; } }
        public string Referer { get { return _referer; } set { _referer = value; } }
        public string ContentEncoding { get { return _contentEncoding; } set { _contentEncoding = value; } }
        /// <summary>
        /// The raw text of the last download; the yearly results parser reads it directly rather
        /// than the line list.
        /// </summary>
        public string WebSiteContent { get { return _webSiteContent; } set { _webSiteContent = value; } }
        /// <summary>
        /// Stays int.MinValue until a subclass sets it; CreateTheLotterWebAddress returns "" while
        /// it is unset, and the draw-list address embeds it.
        /// </summary>
        public int TheLotterLotteryId { get { return _theLotterLotteryId; } set { _theLotterLotteryId = value; } }

        public virtual void ParseDrawingNumbers()
        {
            throw new NotImplementedException("'GetDrawingNumbers' should be overriden!");
        }

        /// <summary>
        /// Subclasses return the page to fetch for a draw date, or "" when their numbers come from
        /// Tag and nothing should be downloaded.
        /// </summary>
        public virtual string CreateWebAddress(DateTime drawingDateTime)
        {
            throw new NotImplementedException("'CreateWebAddress' should be overriden!");
        }

        /// <summary>
        /// Runs no code here; the lottery classes use it to load their lookup table into Tag.
        /// </summary>
        public virtual void CustomAction()
        {
        }

        public virtual string GetFunctionNameToSetTag()
        {
            return string.Empty;
        }

        public void SleepRandom()
        {
            Random random = new Random();
            // Random.Next excludes its upper bound, so the pause is 3 or 4 seconds, that is 3000
            // or 4000 ms.
            int seconds = random.Next(3, 5);

            Sleep(seconds * 1000);
        }

        public void Sleep(int miliseconds)
        {
            System.Threading.Thread.Sleep(miliseconds);
        }

        public void DownloadWebPage(DateTime drawingDateTime)
        {
            // Must come before CreateWebAddress, because CreateTheLotterWebAddress builds its
            // lookup key from CurrentDrawingDateTime.
            _currentDrawingDateTime = drawingDateTime;

            _webAddress = CreateWebAddress(drawingDateTime);

            // An empty address downloads nothing, so WebSiteContent and WebSiteContentLines keep
            // whatever the last download left.
            if (!string.IsNullOrEmpty(_webAddress))
            {
                DownloadWebPage(_webAddress);
            }
        }

        /// <summary>
        /// Fetches a page with this instance's header settings and keeps the raw text in
        /// WebSiteContent and its non-empty lines in WebSiteContentLines.
        /// </summary>
        public void DownloadWebPage(string address)
        {
            _downloader = new WebPageDownloader(address);
            // Cleared first so that a read which throws leaves empty content rather than the
            // previous page.
            _webSiteContent = "";
            _webSiteContent = _downloader.ReadPageContent(this);

            if (_webSiteContent != "")
            {
                string[] lines = WebSiteContent.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                // A single piece means the text did not use the platform line break, for example
                // "\n"-only text on Windows, so it is split again on "\n".
                if (lines.Length == 1)
                {
                    lines = WebSiteContent.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                }

                // The list is replaced, not extended, so lines from the previous page never mix
                // with the new ones.
                _webSiteContentLines.Clear();
                foreach (string line in lines)
                {
                    _webSiteContentLines.Add(line);
                }
            }
        }

        /// <summary>
        /// Parsing html code from subsite: https://uk.lottonumbers.com/euromillions/results/2017
        /// in sepecific way: dates in format: 2016-12-24, 2016-12-23, ... and numbers results (separated by commas);
        /// if bonus numbers occurs then separate it by '@' character and use again ',' to separate bonus numbers,
        /// e.g. EuroMillions: 03,04,06,27,28@02,09
        /// </summary>
        public void DownloadLottoNumbersComResults(string lotteryName, int mainNumbersCount, bool drawTwicePerDay)
        {
            // A fresh table replaces Tag and drops earlier entries; it has to exist before the
            // yearly parser adds to it, and DownloadAdditionalLottoNumbersComResults can then add
            // more entries under another identifier.
            Tag = new Hashtable();

            DownloadAdditionalLottoNumbersComResults(lotteryName, "", mainNumbersCount, drawTwicePerDay);
        }

        /// <summary>
        /// Covers the current year and the three before it: run in year Y it reads the pages for Y,
        /// Y-1, Y-2 and Y-3. Each pair downloads a page and then parses WebSiteContent into Tag, so
        /// the two calls must stay in that order.
        /// </summary>
        public void DownloadAdditionalLottoNumbersComResults(string lotteryNameOtherResults, string identifier, 
            int mainNumbersCount, bool drawTwicePerDay)
        {
            DownloadLottoNumbersComYearlyResults(lotteryNameOtherResults, DateTime.Now.Year);
            DownloadLottoNumbersComYearlyResults(lotteryNameOtherResults, identifier, mainNumbersCount, drawTwicePerDay);

            DownloadLottoNumbersComYearlyResults(lotteryNameOtherResults, DateTime.Now.Year - 1);
            DownloadLottoNumbersComYearlyResults(lotteryNameOtherResults, identifier, mainNumbersCount, drawTwicePerDay);

            DownloadLottoNumbersComYearlyResults(lotteryNameOtherResults, DateTime.Now.Year - 2);
            DownloadLottoNumbersComYearlyResults(lotteryNameOtherResults, identifier, mainNumbersCount, drawTwicePerDay);

            DownloadLottoNumbersComYearlyResults(lotteryNameOtherResults, DateTime.Now.Year - 3);
            DownloadLottoNumbersComYearlyResults(lotteryNameOtherResults, identifier, mainNumbersCount, drawTwicePerDay);
        }

        /// <summary>
        /// Builds the yearly results address from the trimmed lottery name and the year, then
        /// downloads it into WebSiteContent.
        /// </summary>
        private void DownloadLottoNumbersComYearlyResults(string lotteryName, int year)
        {
            string address = string.Format("https://uk.lottonumbers.com/{0}/results/{1}", lotteryName.Trim(), year);
            DownloadWebPage(address);
        }

        /// <summary>
        /// uses hashmap from tag
        /// </summary>
        public void ParseLottoNumbersComNumbers(string bonus1Name, string bonus2Name)
        {
            // An empty identifier means the key is the bare date, whatever the draw hour.
            ParseLottoNumbersComNumbers("", 0, bonus1Name, bonus2Name);
        }

        /// <summary>
        /// uses hashmap from tag
        /// </summary>
        public void ParseLottoNumbersComNumbers(string drawIdentifier, int secondDrawLaterThanThisHour, 
            string bonus1Name, string bonus2Name)
        {
            Sleep(300);

            // Keys are the draw date as yyyy-MM-dd; with an identifier, a draw whose hour is
            // strictly after the threshold gets the upper-cased identifier as a prefix. With "mid"
            // and threshold 14, a 19:00 draw looks up "MID" plus the date, while a 14:00 draw uses
            // the bare date.
            string key = CurrentDrawingDateTime.ToString("yyyy-MM-dd");
            if (drawIdentifier != string.Empty)
            {
                if (CurrentDrawingDateTime.Hour > secondDrawLaterThanThisHour)
                {
                    key = drawIdentifier.ToUpper() + key;
                }
            }

            // Tag must be the Hashtable filled by DownloadLottoNumbersComResults; any other object
            // makes this cast throw.
            Hashtable table = (Hashtable)Tag;
            if (table.ContainsKey(key))
            {
                string numbersValue = table[key].ToString();

                string[] numbers = numbersValue.Split(new string[] { "@" }, StringSplitOptions.RemoveEmptyEntries);
                string[] mainNumbers;
                string[] bonusNumbers = new string[0];
                string[] bonus1Info = new string[0];
                string[] bonus2Info = new string[0];

                if (numbers.Length == 2) // przypadek: "261,11,19,23,42@bonus,Red#04"
                {
                    mainNumbers = numbers[0].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    bonusNumbers = numbers[1].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < bonusNumbers.Length; i++)
                    {
                        bonusNumbers[i] = bonusNumbers[i].Replace("\"", ""); // usuń ewentualne cudzysłowy
                        bonusNumbers[i] = bonusNumbers[i].Replace("#", ""); // usuń ewentualne znaki # np: bonus,Red04 => zamiast bonus,Red#04
                    }
                }
                else // przypadek: "261,11,19,23,42"
                {
                    // When the split does not give exactly two parts, the whole value is read as
                    // main numbers.
                    mainNumbers = numbersValue.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                }

                for (int i = 0; i < mainNumbers.Length; i++)
                {
                    // int.Parse turns "03" into 3 and throws on any non-numeric entry; the numbers
                    // go after any already in CurrentNumbers.
                    CurrentNumbers.Add(int.Parse(mainNumbers[i]));
                }

                // Named bonuses are handled only for exactly two entries and a non-empty
                // bonus1Name; a single entry becomes BonusNumber1, and three or more entries set
                // no bonus.
                if (bonusNumbers.Length == 2)
                {
                    if (bonus1Name != string.Empty)
                    {
                        bonus1Info = bonusNumbers[0].Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
                        bonus2Info = bonusNumbers[1].Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);

                        // Names compare case-insensitively and either stored order is accepted:
                        // when bonus1Name matches the second entry, the two values are swapped
                        // into place.
                        if (bonus1Name.ToLower() == bonus1Info[0].ToLower())
                        {
                            BonusNumber1 = int.Parse(bonus1Info[1]);

                            if (bonus2Name != string.Empty)
                                BonusNumber2 = int.Parse(bonus2Info[1]);
                        }
                        else if (bonus1Name.ToLower() == bonus2Info[0].ToLower())
                        {
                            BonusNumber1 = int.Parse(bonus2Info[1]);
                            if (bonus2Name != string.Empty)
                                BonusNumber2 = int.Parse(bonus1Info[1]);
                        }
                        else if (bonus1Name == "*" || bonus2Name == "*") // any bonus number - whatever
                        {
                            if (bonus1Name == "*")
                            {
                                BonusNumber1 = int.Parse(bonus1Info[1]);
                            }

                            if (bonus2Name == "*")
                            {
                                BonusNumber2 = int.Parse(bonus2Info[1]);
                            }
                        }
                        else
                        {
                            throw new ApplicationException("Cannot find bonus: '" + bonus1Name + "' -> 2 values");
                        }
                    }
                }
                else if (bonusNumbers.Length == 1)
                {
                    // A stored value ending "@#12" reaches this point as the single entry "12",
                    // since the colour is empty and '#' was removed above, so BonusNumber1 becomes
                    // 12 whatever names were passed.
                    BonusNumber1 = int.Parse(bonusNumbers[0]);
                }
            }
            else
            {
                // A date absent from the downloaded years, or stored under a different identifier
                // prefix, ends here.
                throw new ApplicationException("No draw results found in TAG for date: " + key + " ");
            }
        }

        /// <summary>
        /// Turns the results table in WebSiteContent into Tag entries. The text is cut from the
        /// "Winning Numbers" header to the end of the table body; IndexOf returns -1 when a marker
        /// is missing and Substring then throws, so a page without that table throws. Rows are
        /// split on the cell marker that begins each record, and piece 0, the text before the first
        /// row, is skipped.
        /// </summary>
        private void DownloadLottoNumbersComYearlyResults(string lotteryName, string drawIdentifier, int mainNumbersCount, 
            bool drawTwicePerDay)
        {
            Hashtable table = (Hashtable)Tag;
            CultureInfo culture = new CultureInfo("en-US", true);
            DateTimeFormatInfo dtfi = culture.DateTimeFormat;

            // Upper-cased to match ParseLottoNumbersComNumbers, which upper-cases the identifier
            // it prefixes.
            drawIdentifier = drawIdentifier.ToUpper();

            string resultsContent = WebSiteContent.Substring(WebSiteContent.IndexOf("<th>Winning Numbers</th>"));
            resultsContent = resultsContent.Substring(resultsContent.IndexOf("<tbody>"));
            resultsContent = resultsContent.Substring(0, resultsContent.IndexOf("</tbody>"));
            string[] resultsRecords = resultsContent.Split(new string[] { "<td class=\"noBefore colour" }, StringSplitOptions.RemoveEmptyEntries);
            string dateString = string.Empty;
            StringBuilder numbers = new StringBuilder();
            string number = string.Empty;
            string colour = string.Empty;
            string record = string.Empty;
            DateTime date = new DateTime();

            // Rows are read from last to first, so on a page listing the newest draw first the
            // oldest row is stored first.
            for (int i = resultsRecords.Length - 1; i >= 1; i--)
            {
                record = resultsRecords[i];

                // The 10 skipped characters are the length of the date-row marker including its
                // closing quote and ">"; the date text runs to the next tag.
                dateString = record.Substring(record.IndexOf("date-row\">") + 10).Trim();
                dateString = dateString.Substring(0, dateString.IndexOf("<"));
                // Removes ordinal suffixes so DateTime.Parse accepts the text: "22nd " becomes "22
                // ", "21st " becomes "21 " and "24th " becomes "24 ".
                dateString = dateString.Replace("th ", " ").Replace("1st ", "1 ").Replace("nd ", " ").Replace("rd ", " ");

                try
                {
                    // Parsed with the en-US format, so month names are read in English.
                    date = DateTime.Parse(dateString, dtfi);
                }
                catch (Exception)
                {
                    throw;
                }
                // Re-formatted as yyyy-MM-dd, the same form ParseLottoNumbersComNumbers builds its
                // key from.
                dateString = date.ToString("yyyy-MM-dd");

                // Each ball's value sits after the first ">" of its piece.
                string[] entries = record.Split(new string[] { "ball " }, StringSplitOptions.RemoveEmptyEntries);
                // Balls 1 to mainNumbersCount form the comma-separated main part, and the ball
                // after them is added as "@colour#number"; a row without that ball is not stored.
                // colour is never assigned in this method, so the bonus is stored with an empty
                // name. With drawTwicePerDay the earlier draw of a date, read first, is stored
                // under "-1" and the later under "-2". A repeated key throws from Hashtable.Add.
                numbers.Clear();
                for (int j = 1; j < entries.Length; j++)//Startuje od 1 bo pierwszy element to nie numer.
                {
                    // Keeps the text between the first ">" and the next "<" as it stands, so
                    // leading zeros stay in the stored value.
                    number = entries[j].Substring(entries[j].IndexOf(">") + 1);
                    number = number.Substring(0, number.IndexOf("<"));

                    // liczby bonusowe
                    if (j == mainNumbersCount + 1)
                    {
                        numbers.Append("@");

                        numbers.Append(colour.ToLower() + "#" + number.ToString());

                        if (drawTwicePerDay)
                        {
                            dateString += table.ContainsKey(drawIdentifier + dateString + "-1") ? "-2" : "-1";
                        }

                        table.Add(drawIdentifier + dateString, numbers.ToString());
                        break;
                    }
                    else
                    {
                        if (j > 1) // pierwsza liczba, potem wszystkie pozostałe
                        {
                            numbers.Append(",");
                        }

                        numbers.Append(number);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null instead of throwing when Tag is null, not a Hashtable, or has no entry for
        /// the key: a missing key yields null from the indexer and the ToString call then fails
        /// inside the try.
        /// </summary>
        public string GetTagHashtableValue(string dateString)
        {
            try
            {
                return ((Hashtable)Tag)[dateString].ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// bonus1 is set only when a bonus part exists, and only from the first bonus entry: the
        /// number after its "#".
        /// </summary>
        public List<int> GetTagHashtableNumbersFromValue(string numbersValue, bool withBonus1, ref int bonus1)
        {
            List<int> numbers = new List<int>();
            // Splits like ParseLottoNumbersComNumbers but removes no quotes or '#' from the bonus
            // entries; the bonus is the last "#"-separated piece, so "red#04" gives 4 and "12"
            // gives 12. bonus1 is left unchanged when there is no bonus part or more than two
            // bonus entries, and the numbers go into a new list, not CurrentNumbers.
            string[] items = numbersValue.Split(new string[] { "@" }, StringSplitOptions.RemoveEmptyEntries);
            string[] mainNumbers;
            string[] bonusNumbers = new string[0];
            string[] bonus1Info = new string[0];

            if (items.Length == 2) // przypadek: "261,11,19,23,42@bonus,Red#04"
            {
                mainNumbers = items[0].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                bonusNumbers = items[1].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            }
            else // przypadek: "261,11,19,23,42"
            {
                mainNumbers = numbersValue.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            }

            for (int i = 0; i < mainNumbers.Length; i++)
            {
                numbers.Add(int.Parse(mainNumbers[i]));
            }

            if (bonusNumbers.Length == 2)
            {
                bonus1Info = bonusNumbers[0].Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
                bonus1 = int.Parse(bonus1Info[bonus1Info.Length - 1]);
            }
            else if (bonusNumbers.Length == 1)
            {
                bonus1Info = bonusNumbers[0].Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
                bonus1 = int.Parse(bonus1Info[bonus1Info.Length - 1]);
            }

            return numbers;
        }

        /// <summary>
        /// The result page of the draw number that Tag holds for CurrentDrawingDateTime, under its
        /// en-US "d MMM  yyyy" key; "" while TheLotterLotteryId is unset.
        /// </summary>
        public string CreateTheLotterWebAddress()
        {
            // int.MinValue is the field's initial value, so this holds until a subclass assigns an
            // id.
            if (TheLotterLotteryId == int.MinValue)
            {
                return "";
            }

            // The text must match the option text character for character, including the double
            // space before the year and the day without a leading zero, or the lookup fails.
            string dateIdentifier = CurrentDrawingDateTime.ToString("d MMM  yyyy", new CultureInfo("en-US"));
            string numberIdentifier = GetTagHashtableValue(dateIdentifier);

            // GetTagHashtableValue gives null when Tag lacks the date, so a draw not in the list
            // stops here with the date in the message.
            if (string.IsNullOrEmpty(numberIdentifier))
            {
                throw new ApplicationException("Cannot find lottery result: " + dateIdentifier);
            }

            return string.Format("http://www.thelotter.com/LotteryResults.aspx?pageId=7&id={0}&DrawNumber={1}", TheLotterLotteryId, numberIdentifier);
        }

        /// <summary>
        /// Puts into Tag a table from each draw's date, as the page lists it ("d MMM  yyyy"), to its
        /// draw number: each draw is an option such as &lt;option value="1219009"&gt;5 Mar  2014&lt;/option&gt;.
        /// </summary>
        public void DownloadDrawIdentifiersFromTheLotter()
        {
            // Builds a new table and assigns it to Tag only at the end, replacing earlier
            // contents; an exception while reading options leaves Tag unchanged.
            Hashtable table = new Hashtable();

            // TheLotterLotteryId must be set beforehand; the lottery classes assign it in
            // CustomAction just before this call.
            DownloadWebPage(string.Format("http://www.thelotter.com/LotteryResults.aspx?pageId=7&id={0}", TheLotterLotteryId));

            // Piece 0 is the text before the first option.
            string[] options = WebSiteContent.Split(new string[] { "<option value=\"" }, StringSplitOptions.None);
            for (int i = 1; i < options.Length; i++)
            {
                string date = options[i].Substring(options[i].IndexOf(">") + 1);
                // The key is the option's visible text and the value the text before its closing
                // quote; Hashtable.Add throws if two options show the same date.
                table.Add(date.Substring(0, date.IndexOf("<")), options[i].Substring(0, options[i].IndexOf("\"")));
            }

            Tag = table;
        }

        /// <summary>
        /// Reads the first line holding "winningYellow1" balls: mainNumbersCount main numbers, the
        /// "winningBlue1" ball as the first bonus, and the second bonus 8 characters past the
        /// "wrap=" after it. A number is one digit when markup follows that digit, otherwise two.
        /// </summary>
        public void ParseTheLotterSite(int mainNumbersCount, bool isBonus1, bool isBonus2)
        {
            foreach (string line in WebSiteContentLines)
            {
                if (line.Contains("winningYellow1"))
                {
                    // Cuts the line at the first marker and splits on it, so nums[0] holds the
                    // text after the first yellow marker; fewer than mainNumbersCount markers make
                    // nums[i] throw.
                    string[] nums = line.Substring(line.IndexOf("winningYellow1")).Split(new string[] { "winningYellow1" }, StringSplitOptions.RemoveEmptyEntries);
                    string numStr = string.Empty;

                    for (int i = 0; i < mainNumbersCount; i++)
                    {
                        numStr = nums[i].Substring(nums[i].IndexOf(">") + 1);
                        // Only the second character is checked: "7</span>" gives "7" and
                        // "23</span>" gives "23", so at most two digits are read.
                        CurrentNumbers.Add(int.Parse(numStr.Substring(0, numStr[1] == '<' ? 1 : 2)));
                    }

                    if (isBonus1)
                    {
                        numStr = line.Substring(line.IndexOf("winningBlue1"));
                        numStr = numStr.Substring(numStr.IndexOf(">") + 1);
                        BonusNumber1 = int.Parse(numStr.Substring(0, numStr[1] == '<' ? 1 : 2));
                    }

                    if (isBonus2)
                    {
                        // Searches from numStr as the previous step left it: after the first bonus
                        // when isBonus1 is set, otherwise after the last main number's marker. The
                        // 8 skipped characters are "wrap=" plus three more.
                        numStr = numStr.Substring(numStr.IndexOf("wrap=") + 8);
                        BonusNumber2 = int.Parse(numStr.Substring(0, numStr[1] == '<' ? 1 : 2));
                    }

                    return;
                }
            }

            // Reached when no line holds a yellow ball marker, for example when the result page
            // did not load as expected.
            throw new ApplicationException("Incorrect page to parse.");
        }
        #endregion ******* public methods

        #region *** private member variables/field

        /// <summary>
        /// Replaced by a new downloader on every DownloadWebPage(string) call.
        /// </summary>
        private WebPageDownloader _downloader;
        private object _tag;

        private string _lotteryName = string.Empty;
        private string _webAddress = string.Empty;
        private string _webSiteContent = string.Empty;

        /// <summary>
        /// A placeholder until DownloadWebPage(DateTime) stores the real draw date.
        /// </summary>
        private DateTime _currentDrawingDateTime = new DateTime(1900, 1, 1);
        private List<int> _currentNumbers = new List<int>();
        private List<string> _webSiteContentLines = new List<string>();

        /// <summary>
        /// int.MinValue serves as "not set" for both bonuses.
        /// </summary>
        private int _bonusNumber1 = int.MinValue;
        private int _bonusNumber2 = int.MinValue;

        private string _postData = string.Empty;
        private string _contentType = string.Empty;
        private string _contentEncoding = string.Empty;
        private string _referer = string.Empty;
        private string _host = string.Empty;
        private string _accept = string.Empty;

        /// <summary>
        /// int.MinValue means no id yet; CreateTheLotterWebAddress checks for it.
        /// </summary>
        private int _theLotterLotteryId = int.MinValue;
        private Cookie _theLotterCookie;

        #endregion ******* private member variables

        #region *** private methods

        /// <summary>
        /// Trims and parses; any failure, including null input, gives int.MinValue instead of an
        /// exception.
        /// </summary>
        public static int GetNumber(string numberString)
        {
            try
            {
                return int.Parse(numberString.Trim());
            }
            catch
            {
                return int.MinValue;
            }
        }

        /// <summary>
        /// Picks one separator by priority: comma, then "__", then space, then "-". "1, 2,3" gives
        /// 1, 2 and 3 because each piece is trimmed, and text with no separator is parsed as one
        /// number. Whitespace-only text, or any piece that is not an integer, returns null for the
        /// whole list, while null input throws from the first Trim.
        /// </summary>
        public static List<int> GetNumbers(string numbersTextWithCommasOrWithSpaces) // comma ',' or space ' '
        {
            numbersTextWithCommasOrWithSpaces = numbersTextWithCommasOrWithSpaces.Trim();

            if (numbersTextWithCommasOrWithSpaces == string.Empty)
                return null;

            List<int> numbers = new List<int>();
            string[] foundNumbers = null;

            if (numbersTextWithCommasOrWithSpaces.Contains(","))
            {
                foundNumbers = numbersTextWithCommasOrWithSpaces.Trim().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (numbersTextWithCommasOrWithSpaces.Contains("__"))
            {
                // Spaces are dropped and trailing underscores trimmed before splitting: "1 __
                // 2__3__" becomes "1__2__3" and gives 1, 2 and 3.
                numbersTextWithCommasOrWithSpaces = numbersTextWithCommasOrWithSpaces.Replace(" ", "");
                numbersTextWithCommasOrWithSpaces = numbersTextWithCommasOrWithSpaces.TrimEnd(new char[] { '_' });
                foundNumbers = numbersTextWithCommasOrWithSpaces.Trim().Split(new string[] { "__" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (numbersTextWithCommasOrWithSpaces.Contains(" "))
            {
                foundNumbers = numbersTextWithCommasOrWithSpaces.Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (numbersTextWithCommasOrWithSpaces.Contains("-"))
            {
                // A leading "-" is also treated as a separator, so "-5" gives 5.
                foundNumbers = numbersTextWithCommasOrWithSpaces.Trim().Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                try
                {
                    numbers.Add(int.Parse(numbersTextWithCommasOrWithSpaces));
                    return numbers;
                }
                catch
                {
                    return null;
                }
            }

            foreach (string foundNumber in foundNumbers)
            {
                int number = int.MinValue;
                try
                {
                    number = int.Parse(foundNumber.Trim());
                    numbers.Add(number);
                }
                catch
                {
                    return null;
                }
            }

            return numbers;
        }

        /// <summary>
        /// Compares only hour and minute, ignoring date and seconds: 10:30 against 10:15 is true,
        /// while 10:15 against 10:15 is false.
        /// </summary>
        public bool TimeGreaterThanTime(DateTime time1, DateTime time2)
        {
            if (time1.Hour > time2.Hour)
            {
                return true;
            }
            else if (time1.Hour < time2.Hour)
            {
                return false;
            }
            else
            {
                if (time1.Minute > time2.Minute)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Compares year, month and day in turn. On the same day it returns true without
        /// includeTimeChecking; with it, the result is TimeGreaterThanTime, so equal hour and
        /// minute give false.
        /// </summary>
        public bool DateGreaterOrEqualThanDate(DateTime date1, DateTime date2, bool includeTimeChecking)
        {
            if (date1.Year > date2.Year)
            {
                return true;
            }
            else if (date1.Year < date2.Year)
            {
                return false;
            }
            else // lata sa takie same
            {
                if (date1.Month > date2.Month)
                {
                    return true;
                }
                else if (date1.Month < date2.Month) // gdy np miesiac 01 porownywany z 02 - wtedy nie porownuj dni
                {
                    return false;
                }
                else // miesiace sa takie same
                {
                    if (date1.Day > date2.Day)
                    {
                        return true;
                    }
                    else if (date1.Day < date2.Day) // gdy np dzien 11 porownywany z 12 - wtedy nie porownuj godzin
                    {
                        return false;
                    }
                    else
                    {
                        if (includeTimeChecking)
                        {
                            if (date1.Day == date2.Day) // gdy dni sa takie same - wtedy porownaj godziny
                            {
                                return TimeGreaterThanTime(date1, date2);
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Ignores the date and seconds, so 10:15:59 equals 10:15:00.
        /// </summary>
        public bool TimeEqualsTime(DateTime time1, DateTime time2)
        {
            if (time1.Hour == time2.Hour && time1.Minute == time2.Minute)
                return true;

            return false;
        }

        /// <summary>
        /// Ignores the time of day.
        /// </summary>
        public bool DateEqualsDate(DateTime date1, DateTime date2)
        {
            if (date1.Year == date2.Year
                && date1.Month == date2.Month
                && date1.Day == date2.Day)
                return true;

            return false;
        }

        /// <summary>
        /// Parses with a pl-PL culture whose short date pattern is set to yyyy-MM-dd, so that text
        /// is read as year, month, day; a newly constructed CultureInfo is writable, so changing
        /// the pattern here touches no other code.
        /// </summary>
        public DateTime GetDateTime(string date)
        {
            CultureInfo culture = new CultureInfo("pl-PL", true);
            DateTimeFormatInfo dtfi = culture.DateTimeFormat;
            dtfi.ShortDatePattern = "yyyy-MM-dd";

            return DateTime.Parse(date, dtfi);
        }

        public string GetCurrentTime()
        {
            return DateTime.Now.ToString("HH:mm");
        }

        public string GetTimeString(DateTime time)
        {
            return time.ToString("HH:mm");
        }

        /// <summary>
        /// Produces the text form that GetDateAndTime parses back.
        /// </summary>
        public string GetDateAndTimeString(DateTime dateAndTime)
        {
            return dateAndTime.ToString("yyyy-MM-dd HH:mm");
        }

        /// <summary>
        /// format oczekiwany: poprzez np SetDrawInterval()
        /// yyyy-MM-dd HH:mm
        /// </summary>
        /// <param name="dateAndTimeString"></param>
        /// <returns></returns>
        public DateTime GetDateAndTime(string dateAndTimeString)
        {
            // Parses with the current culture and no fixed pattern.
            return DateTime.Parse(dateAndTimeString);
        }

        public string GetCurrentDateString()
        {
            return DateTime.Now.ToString("yyyy-MM-dd");
        }

        #endregion ******* private methods

    }
}
