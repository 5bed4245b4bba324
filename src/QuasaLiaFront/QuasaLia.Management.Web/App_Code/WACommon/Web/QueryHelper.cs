/*
 * Reads a current-request query-string value as an int, giving 0 when absent or unparsable.
 */
using System.Web;

namespace WACommon.Web
{
    public static class QueryHelper
    {
        public static int QueryInt32(string name)
        {
            int value;
            int.TryParse(HttpContext.Current.Request.QueryString[name], out value);
            return value;
        }
    }
}
