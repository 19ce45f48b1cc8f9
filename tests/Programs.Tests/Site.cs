// Drives the running site (scripts/start.sh) as a browser would: keeps the session's cookies, posts the
// page's own form back with the clicked event, and seeds its own rows in the database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using Npgsql;

namespace Programs.Tests
{
   /// <summary>
   /// Test helper that holds one browser-like session: the last response and page, plus static
   /// database access for seeding rows and checking them.
   /// </summary>
   public class Site
   {
      public const string Base = "http://127.0.0.1:8080/";
      public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
      /// <summary>
      /// Redirects are not followed, so a test sees a redirect response itself. The cookie
      /// container keeps the session cookie between requests.
      /// </summary>
      readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri(Base) };
      public HttpResponseMessage Response;
      public string Page = "";

      /// <summary>
      /// Walks up the parent folders until it finds one that contains db/schema.sql.
      /// </summary>
      static string FindRoot(string dir) => File.Exists(Path.Combine(dir, "db", "schema.sql")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));

      public static object Sql(string sql)
      {
         using (var db = new NpgsqlConnection("Host=localhost;Database=sobreee;Username=sobreee;Password=sobreee"))
         {
            db.Open();
            // ExecuteScalar returns the first column of the first row.
            return new NpgsqlCommand(sql, db).ExecuteScalar();
         }
      }

      // Rows 1..n of company 1, dated 2026-01-01 + id; odd ids sent; every third accepted (AS); one row of company 2.
      public static void Seed(int n, string recipient = "dest@example.com")
      {
         // Clears every SobreEE row, then seeds rows 1 to n of company 1. For n = 6, envelopes 1,
         // 3 and 5 are sent and 3 and 6 are AS. The i % 5 / 4 expression is 1 only where i % 5 =
         // 4, for example id 4. The recipient text is spliced into the SQL as a literal.
         Sql("DELETE FROM SobreEE; INSERT INTO SobreEE (EmpresaId, SobreEEId, SobreEEFecha, SobreEEFechaHora, SobreEEXMLGenerado, " +
            "SobreEEIdEmisor, SobreEEIdReceptor, SobreEECorreoDestinatario, SobreEEEnviado, SobreEEEstado, SobreEEExterno, SobreEEACKSobreXML, SobreEEACKCFEXML) " +
            "SELECT 1, i, date '2026-01-01' + i, timestamp '2026-01-01 10:30' + i * interval '1 day', '<sobre id=\"' || i || '\"/>', 2100, 2200, " +
            $"'{recipient}', i % 2, CASE WHEN i % 3 = 0 THEN 'AS' ELSE 'BS' END, i % 5 / 4, '<ackSobre id=\"' || i || '\"/>', '<ackCfe id=\"' || i || '\"/>' " +
            $"FROM generate_series(1, {n}) i; INSERT INTO SobreEE (EmpresaId, SobreEEId) VALUES (2, 1000)");
      }

      public string Get(string url)
      {
         Response = http.GetAsync(url).Result;
         return Page = Response.Content.ReadAsStringAsync().Result;
      }

      public Dictionary<string, string> Form()
      {
         // Reads hidden and text inputs whose attributes appear in the order type, name, value,
         // and HTML-decodes the values. A select with no selected option gets "".
         var f = Regex.Matches(Page, "<input type=\"(?:hidden|text)\"[^>]*name=\"([^\"]+)\" value=\"([^\"]*)\"").Cast<Match>()
            .ToDictionary(m => m.Groups[1].Value, m => HttpUtility.HtmlDecode(m.Groups[2].Value));
         foreach (Match m in Regex.Matches(Page, "<select id=\"[^\"]*\" name=\"([^\"]+)\">(.*?)</select>"))
            f[m.Groups[1].Value] = Regex.Match(m.Groups[2].Value, "value=\"([^\"]*)\" selected").Groups[1].Value;
         return f;
      }

      // Posts the current page's form, as clicking the button of event `evt` does, with the given fields changed.
      public string Post(string evt, params string[] fields)
      {
         var f = Form();
         f["_EventName"] = evt;
         // The fields come as name, value pairs. For example, Post("E", "A", "1", "B", "2") sets A
         // to 1 and B to 2.
         for (int i = 0; i < fields.Length; i += 2) f[fields[i]] = fields[i + 1];
         Response = http.PostAsync("wwsobreee.aspx", new FormUrlEncodedContent(f)).Result;
         string body = Response.Content.ReadAsStringAsync().Result;
         // Page is replaced only on a 200 response. Any other response, such as a redirect,
         // returns its body but keeps the previous Page for the next Form call.
         return Response.StatusCode == HttpStatusCode.OK ? Page = body : body;
      }

      /// <summary>
      /// Returns the envelope ids from the grid's hidden SOBREEEID_ inputs, in page order.
      /// </summary>
      public int[] Ids() => Regex.Matches(Page, "name=\"SOBREEEID_\\d+\" value=\"(\\d+)\"").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
      /// <summary>
      /// Row numbers are padded to four digits. For example, Row("SOBREEEID", 3) reads
      /// SOBREEEID_0003.
      /// </summary>
      public string Row(string column, int row) => Form()[column + "_" + row.ToString("0000")];
   }
}
