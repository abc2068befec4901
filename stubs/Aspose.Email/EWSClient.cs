// Stand-in for Aspose.Email's EWS client (the library is not served here: paid licence).
// It holds only what ElvaVex calls: the login check and the upload of one mail into a folder,
// both plain HTTP requests with Basic credentials to the Office 365 URL of the program's config
// (stubs/Office365Server answers them on this machine).
using System;
using System.Net;
using System.Text;

namespace Aspose.Email.Clients.Exchange.WebService
{
    public interface IEWSClient
    {
        void AppendMessage(string folder, byte[] mime);
    }

    public static class EWSClient
    {
        /// <summary>Checks the login at the URL; throws a WebException when it is refused or can't be made.</summary>
        public static IEWSClient GetEWSClient(string url, NetworkCredential credentials)
        {
            Client client = new Client(url, credentials);
            client.Send("GET", "", null);
            return client;
        }

        class Client : IEWSClient
        {
            readonly string url;
            readonly string authorization;

            public Client(string url, NetworkCredential credentials)
            {
                this.url = url;
                authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials.UserName + ":" + credentials.Password));
            }

            public void AppendMessage(string folder, byte[] mime)
            {
                Send("POST", "?folder=" + Uri.EscapeDataString(folder), mime);
            }

            public void Send(string method, string query, byte[] body)
            {
                using (WebClient web = new WebClient())
                {
                    web.Headers[HttpRequestHeader.Authorization] = authorization;
                    if (body == null)
                        web.DownloadData(url + query);
                    else
                        web.UploadData(url + query, method, body);
                }
            }
        }
    }
}
