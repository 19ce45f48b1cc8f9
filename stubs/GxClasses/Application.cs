// Stand-in for the GeneXus .NET runtime (GxClasses): the request context, local date and number
// conversion, settings from web.config and the database connection that generated programs use.
using System;
using System.Configuration;
using System.Globalization;
using System.Web;
using GeneXus.Http;
using GeneXus.Http.Server;
using Npgsql;

namespace GeneXus.Application
{
   public class GxContext
   {
      public HttpContext HttpContext;
      public short Gx_err, nUserReturn, wbHandled;
      public int wbGlbDoneStart, wjLocDisableFrm;
      public string wjLoc = "";
      public LocalUtil localUtil = new LocalUtil();
      public HttpAjaxContext httpAjaxContext = new HttpAjaxContext();
      public GxHttpResponse GX_webresponse;
      NpgsqlConnection connection;

      public GxContext(HttpContext httpContext)
      {
         HttpContext = httpContext;
         GX_webresponse = new GxHttpResponse(httpContext.Response);
      }

      public NpgsqlConnection Connection
      {
         get
         {
            if (connection == null)
            {
               connection = new NpgsqlConnection(GeneXus.Configuration.Config.GetValueOf("ConnectionString"));
               connection.Open();
            }
            return connection;
         }
      }

      public void CloseConnections()
      {
         connection?.Close();
         connection = null;
      }

      public string GetRequestMethod() => HttpContext.Request.HttpMethod;
      /// <summary>
      /// isAjaxRequest is fixed to false in this stub, while the runtime reports whether the
      /// request came from its own client script.
      /// </summary>
      public bool isAjaxRequest() => false;
      public string GetTheme() => "";
      /// <summary>
      /// The name and theme arguments are ignored here, and every image maps to Resources/ plus the
      /// guid plus .png, whereas the runtime resolves images by theme.
      /// </summary>
      public string GetImagePath(string guid, string name, string theme) => "Resources/" + guid + ".png";
      public GxWebSession GetSession() => new GxWebSession(HttpContext.Session);
      public void WriteHtmlText(string html) => HttpContext.Response.Write(html);
      public void Redirect(string url) => HttpContext.Response.Redirect(url, false);

      /// <summary>
      /// Only GXM_faildate becomes text here, and it is in Spanish. Any other id is used as the
      /// format string itself, whereas the runtime looks the id up in its message resources for the
      /// current language.
      /// </summary>
      public string GetMessage(string id, object[] args) =>
         String.Format(id == "GXM_faildate" ? "{0} no es una fecha válida" : id, args);

      public string GetCookie(string name) => HttpContext.Request.Cookies[name]?.Value ?? "";

      public short SetCookie(string name, string value, string path, DateTime expires, string domain, short secure)
      {
         HttpCookie cookie = new HttpCookie(name, value) { Secure = secure == 1 };
         if (path != "") cookie.Path = path;
         if (domain != "") cookie.Domain = domain;
         if (expires != DateTime.MinValue) cookie.Expires = expires;
         HttpContext.Response.Cookies.Add(cookie);
         return 0;
      }
   }

   // Ajax assignments only feed GeneXus' client script, which this plain HTML stand-in does not use.
   public class HttpAjaxContext
   {
      public void ajax_rsp_assign_attri(string cmpContext, bool inMaster, string name, string value) { }
      public void ajax_rsp_assign_prop(string cmpContext, bool inMaster, string ctrl, string prop, string value) { }
      public void ajax_rsp_assign_sdt_attri(string cmpContext, bool inMaster, string name, object sdt) { }
   }

   // Date format 2 is day/month/year; an empty or blank date is DateTime.MinValue, both ways.
   public class LocalUtil
   {
      static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
      static readonly string[] Dates = { "dd/MM/yyyy", "d/M/yyyy" };
      static readonly string[] Times = { "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy" };

      static DateTime Parse(string s, string[] formats)
      {
         DateTime d;
         return DateTime.TryParseExact((s ?? "").Trim(), formats, Inv, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
      }

      /// <summary>
      /// dateFormat is ignored in this stub, so every date is read as day/month/year. The runtime
      /// reads the date in the order that this argument names.
      /// </summary>
      public DateTime CToD(string s, int dateFormat) => Parse(s, Dates);
      public DateTime CToT(string s) => Parse(s, Times);
      public short VCDate(string s, int dateFormat) => (short)(String.IsNullOrWhiteSpace(s) || CToD(s, dateFormat) != DateTime.MinValue ? 1 : 0);

      public string Format(DateTime d, string picture) =>
         d == DateTime.MinValue ? "" : d.ToString(picture.Length > 10 ? "dd/MM/yyyy HH:mm:ss" : "dd/MM/yyyy", Inv);

      public string DToC(DateTime d, int dateFormat, string separator) =>
         d == DateTime.MinValue ? "" : d.ToString("dd" + separator + "MM" + separator + "yyyy", Inv);

      public decimal CToN(string s, string thousandSeparator, string decimalSeparator)
      {
         decimal v;
         string n = (s ?? "").Replace(thousandSeparator, "").Replace(decimalSeparator, ".").Trim();
         return Decimal.TryParse(n, NumberStyles.Number, Inv, out v) ? v : 0;
      }
   }
}

namespace GeneXus.Configuration
{
   public static class Config
   {
      public static string GetValueOf(string key) => ConfigurationManager.AppSettings[key] ?? "";
   }
}
