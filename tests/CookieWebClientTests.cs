/*
 * Checks that CookieWebClient puts the cookies given to SetCookie on the requests it builds.
 */
using System;
using System.Net;
using Update.AutoUpdate;
using Xunit;

namespace Update.Tests
{
    public class CookieWebClientTests
    {
        /// <summary>
        /// Opens the protected GetWebRequest so the test can look at a request without sending it.
        /// </summary>
        private class RequestingClient : CookieWebClient
        {
            public HttpWebRequest Request(string address)
            {
                return (HttpWebRequest)GetWebRequest(new Uri(address));
            }
        }

        [Fact]
        public void RequestCarriesTheCookieSetBefore()
        {
            RequestingClient client = new RequestingClient();
            Uri address = new Uri("https://www.lotto.pl/multi-multi/wyniki-i-wygrane");

            // Before SetCookie the request has no cookie container at all, not an empty one.
            Assert.Null(client.Request(address.ToString()).CookieContainer);

            client.SetCookie("session", "42");

            Assert.Equal("session=42", client.Request(address.ToString()).CookieContainer.GetCookieHeader(address));
        }
    }
}
