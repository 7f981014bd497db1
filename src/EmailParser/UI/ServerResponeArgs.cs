/*
 * Event arguments that carry one HttpWebRequest, set once through the internal constructor and
 * exposed read-only as Request.
 */
using System;
using System.Net;

namespace EmailParser.UI
{
    class ServerResponeArgs : EventArgs
    {
        HttpWebRequest request;

        internal ServerResponeArgs(HttpWebRequest request)
        {
            this.request = request;
        }

        public HttpWebRequest Request
        {
            get
            {
                return request;
            }
        }
    }
}
