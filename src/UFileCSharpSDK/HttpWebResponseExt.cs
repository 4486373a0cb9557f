/*
 * Lets callers read HTTP error responses as normal responses.
 */
using System.Net;

namespace UFileCSharpSDK
{
    public static class HttpWebResponseExt
    {
        public static HttpWebResponse GetResponseNoException(this HttpWebRequest req)
        {
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)req.GetResponse();
            }
            catch (WebException e)
            {
                // GetResponse throws WebException for error status codes while still attaching the
                // response; that response is returned instead. Only failures with no response,
                // such as a connection error, are rethrown.
                response = e.Response as HttpWebResponse;
                if (response == null)
                {
                    throw;
                }
            }
            return response;
        }
    }
}
