/*
 * Downloads one page's text for an AutoUpdateBase, copying that object's header settings onto a
 * fresh WebClient for each call and switching to an upload when PostData is set.
 */
using System;
using System.Net;

using Update.AutoUpdate;

namespace Update
{
    public class WebPageDownloader
    {
        #region *** public

        /// <summary>
        /// The setter trims the address, and the constructor goes through it, so a null address
        /// throws.
        /// </summary>
        public string Address { get { return _address; } set { _address = value.Trim(); } }

        #endregion ******* public

        #region *** private member variables

        private HttpWebResponse _response;
        private HttpWebRequest _request;

        private string _address = string.Empty;

        #endregion ******* private member variables

        #region *** public methods

        public WebPageDownloader(string address)
        {
            Address = address;
        }

        public string ReadPageContent(AutoUpdateBase update)
        {
            string pageContent = string.Empty;

            // A new client per call, disposed at the end of the block, so headers never carry over
            // between downloads.
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.UserAgent] = "Google Chrome\";v=\"117\", \"Not;A=Brand\";v=\"8\", \"Chromium\";v=\"117\"";

                // A header is added only when the matching property is not empty.
                if (update.ContentType != string.Empty) // "application/x-www-form-urlencoded";
                {
                    client.Headers[HttpRequestHeader.ContentType] = update.ContentType;
                }
                if (update.ContentEncoding != string.Empty) // "ISO-8859-2";
                {
                    client.Headers[HttpRequestHeader.ContentEncoding] = update.ContentEncoding;
                }
                if (update.Referer != string.Empty)
                {
                    client.Headers[HttpRequestHeader.Referer] = update.Referer;
                }
                if (update.Host != string.Empty)
                {
                    client.Headers[HttpRequestHeader.Host] = update.Host;
                }
                if (update.Accept != string.Empty)
                {
                    client.Headers[HttpRequestHeader.Accept] = update.Accept;
                }

                // upload data. postData - only in special cases
                if (update.PostData != string.Empty)
                {
                    // UploadString sends PostData with POST by default and returns the response
                    // text.
                    pageContent = client.UploadString(_address, update.PostData);
                }
                else // download data
                {
                    // Address and _address hold the same trimmed text.
                    pageContent = client.DownloadString(Address);
                }
            }

            return pageContent;
        }

        #endregion ******* public methods

    }
}
