using System;
using System.Net;

namespace Update.AutoUpdate
{

    /// <summary>
    /// This class inherits from System.Net.Webclient, and extends the
    /// base class to add in cookie support.
    /// </summary>
    public class CookieWebClient : WebClient
    {
        /// <summary>
        /// Stays null until SetCookie is called, so requests made before that carry no cookie
        /// container.
        /// </summary>
        private CookieContainer _cookieContainer;

        /// <summary>
        /// Constructor
        /// </summary>
        public CookieWebClient()
            : base()
        {
            // Sometimes expect 100 header can cause problems
            ServicePointManager.Expect100Continue = false;
        }

        /// <summary>
        /// Stores a cookie in the CookieContainer based on
        /// the passed in cookie name and value.
        /// </summary>
        /// <param name="name">Cookie name</param>
        /// <param name="value">Cookie value</param>
        public void SetCookie(string name, string value)
        {
            if (_cookieContainer == null)
                _cookieContainer = new CookieContainer();

            // cookies for lotto.pl
            Uri url = new Uri("https://www.lotto.pl/multi-multi/wyniki-i-wygrane/wyszukaj");
            Cookie cookie = new Cookie(name, value, "/", url.Host);

            // Add cookie to container
            _cookieContainer.Add(cookie);
        }

        /// <summary>
        /// Override the GetWebRequest property so that
        /// a CookieContainer is assigned to the
        /// HttpWebRequest.
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        protected override System.Net.WebRequest GetWebRequest(Uri address)
        {
            // Assign the CookieContainer
            WebRequest request = base.GetWebRequest(address);
            if (request is HttpWebRequest)
                ((HttpWebRequest)request).CookieContainer = _cookieContainer;

            return request;
        }
    }
}
