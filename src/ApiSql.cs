using System.Net;
using System.Runtime.CompilerServices;
using System.Text;

namespace WindowsFormsApp8
{
    /// <summary>
    /// The laboratory server's client. Each method POSTs one form body to api/&lt;its own name&gt; at
    /// the address in the settings and returns the answer's text.
    /// </summary>
    public class ApiSql
    {
        private string post(string body, [CallerMemberName] string method = "")
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return client.UploadString(Properties.Settings.Default.server + "api/" + method, body);
            }
        }

        /// <summary>
        /// All rows of the table (otbor, beta or gamma) as a JSON array.
        /// </summary>
        public string allBaza(string table)
        {
            return post("bd=" + table);
        }

        /// <summary>
        /// The rows of the table whose spectrum file name (f1) another row shares.
        /// </summary>
        public string doubleCheck(string table)
        {
            return post("bd=" + table);
        }

        /// <summary>
        /// The plots whose code is the one given, as field1…field14.
        /// </summary>
        public string objExcel(string code)
        {
            return post("f1=" + WebUtility.UrlEncode(code));
        }

        public string deleteRows(string form)
        {
            return post(form);
        }

        public string checkRows(string form)
        {
            return post(form);
        }

        public string insertRows(string form)
        {
            return post(form);
        }

        public string updateRows(string form)
        {
            return post(form);
        }
    }
}
