/*
 * Appends the current local time and the exception's text to App_Data/Error.log under the
 * application root.
 */
using System;
using System.IO;
using System.Web;

namespace QuasaLia.WACommon.Log
{
    public static class Logger
    {
        public static void WriteErrorLog(Exception ex)
        {
            File.AppendAllText(HttpRuntime.AppDomainAppPath + "App_Data/Error.log", DateTime.Now + " " + ex + Environment.NewLine);
        }
    }
}
