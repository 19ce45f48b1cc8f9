/*
 * Drives the envelope list page, its per-row download and send actions, and the single-envelope
 * view through HTTP requests against a seeded site, checking the returned HTML, headers, database
 * rows and delivered mail files. Each test reseeds the data first and then works through a fresh
 * session, so state carries only within one session. Posts name a server event plus field/value
 * pairs, and field values persist across later posts in that session unless posted again. Row
 * controls are addressed by a four-digit row suffix, and links carry two numbers, where a first
 * number other than 1 is answered as not found.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Xunit;

namespace Programs.Tests
{
   // One class: the tests share the signed-in company's rows, so they run one after another.
   public class WWSobreEETests
   {
      /// <summary>
      /// Both ends are inclusive, so Range(4, 8) gives 4, 5, 6, 7, 8, a count of to - from + 1.
      /// </summary>
      static int[] Range(int from, int to) => Enumerable.Range(from, to - from + 1).ToArray();
      /// <summary>
      /// The list shows the first image on a row with no send error and the second on a row whose
      /// SobreEEEnvioError is set.
      /// </summary>
      const string Warning = "Resources/9784d812-9421-46ac-b184-6ae232539adc.png", ErrorImage = "Resources/c06665f7-6aa4-46a0-80ae-c5788ff3ba92.png";

      [Fact]
      public void ListShowsTheSignedInCompanysEnvelopesTenPerPage()
      {
         Site.Seed(25);
         // Only envelope 2 gets an error, so the list should show the error image on row 2 and the
         // plain image on row 1.
         Site.Sql("UPDATE SobreEE SET SobreEEEnvioError = 'rechazado' WHERE SobreEEId = 2");
         var site = new Site();
         site.Get("wwsobreee.aspx");
         Assert.Contains("<title>Sobres Entre Empresas</title>", site.Page);
         Assert.Equal(Range(1, 10), site.Ids());
         var form = site.Form();
         Assert.Equal("", form["vFECHAINICIO"] + form["vFECHAFINAL"] + form["vSOBREEEESTADO"]);
         // All six flag filters start at "3", which the later tests post again to drop that
         // filter.
         Assert.All(new[] { "ENVIADO", "EXTERNO", "ACKSOBRERECGEN", "ACKSOBREENVIADO", "ACKCFERECGEN", "ACKCFEENVIADO" }, c => Assert.Equal("3", form["vSOBREEE" + c]));
         // Envelope 3 is dated 04/01/2026, so envelope n appears to carry day n+1 of January 2026.
         Assert.Contains("<a href=\"viewsobreee.aspx?1,3,\">04/01/2026</a>", site.Page);
         Assert.Equal(Warning, site.Row("vWARNING", 1));
         Assert.Equal(ErrorImage, site.Row("vWARNING", 2));
      }

      [Fact]
      public void FiltersNarrowTheGrid()
      {
         Site.Seed(25);
         var site = new Site();
         site.Get("wwsobreee.aspx");
         // Following that dating, days 05 to 09 select envelopes 4 to 8.
         site.Post("EENTER.", "vFECHAINICIO", "05/01/2026", "vFECHAFINAL", "09/01/2026");
         Assert.Equal(Range(4, 8), site.Ids());
         // Clearing both dates leaves only the state filter, which keeps every third envelope.
         site.Post("EENTER.", "vFECHAINICIO", "", "vFECHAFINAL", "", "vSOBREEEESTADO", "AS");
         Assert.Equal(new[] { 3, 6, 9, 12, 15, 18, 21, 24 }, site.Ids());
         // Only the sent flag is posted, yet the state filter from the previous post still
         // applies, narrowing 3, 6, 9... to the even ids.
         site.Post("EENTER.", "vSOBREEEENVIADO", "0");
         Assert.Equal(new[] { 6, 12, 18, 24 }, site.Ids());
         site.Post("EENTER.", "vSOBREEEESTADO", "", "vSOBREEEENVIADO", "3", "vSOBREEEEXTERNO", "1");
         Assert.Equal(new[] { 4, 9, 14, 19, 24 }, site.Ids());
         // EXTERNO goes back to "3", and the remaining ACKCFEENVIADO = 1 filter matches no seeded
         // envelope.
         site.Post("EENTER.", "vSOBREEEEXTERNO", "3", "vSOBREEEACKCFEENVIADO", "1");
         Assert.Empty(site.Ids());
      }

      [Theory]
      [InlineData("vFECHAINICIO", "Fecha Inicio")]
      [InlineData("vFECHAFINAL", "Fecha Final")]
      public void AnInvalidDateIsNamedAndThePageStillAnswers(string field, string caption)
      {
         Site.Seed(3);
         var site = new Site();
         site.Get("wwsobreee.aspx");
         // 31/02 is not a real date; the page must still answer 200, name the field's caption in
         // the error viewer and keep the grid unfiltered.
         site.Post("EENTER.", field, "31/02/2026");
         Assert.Equal(HttpStatusCode.OK, site.Response.StatusCode);
         Assert.Contains("<div class=\"ErrorViewer\">" + caption + " no es una fecha v", site.Page);
         Assert.Equal(Range(1, 3), site.Ids());
      }

      [Fact]
      public void PagingMovesThroughThePagesAndAFilterChangeGoesBackToTheFirst()
      {
         Site.Seed(25);
         var site = new Site();
         site.Get("wwsobreee.aspx");
         // Each step posts one paging command and expects an inclusive id range. NEXT on the last
         // page stays on 21 to 25, and LAST jumps back there from page one.
         foreach (var step in new[] { ("NEXT", 11, 20), ("NEXT", 21, 25), ("NEXT", 21, 25), ("PREV", 11, 20), ("FIRST", 1, 10), ("LAST", 21, 25) })
         {
            site.Post("EGRIDPAGING.", "GRIDPAGING", step.Item1);
            Assert.Equal(Range(step.Item2, step.Item3), site.Ids());
         }
         // A final date of 31/12/2026 removes none of the 25 rows, so the return to page one comes
         // from the filter change itself, not from a shorter result.
         site.Post("EENTER.", "vFECHAFINAL", "31/12/2026");
         Assert.Equal(Range(1, 10), site.Ids());
      }

      [Fact]
      public void ALaterGetInTheSameSessionRestoresTheSavedFiltersAndPage()
      {
         Site.Seed(40);
         var site = new Site();
         site.Get("wwsobreee.aspx");
         site.Post("EENTER.", "vFECHAINICIO", "03/01/2026", "vSOBREEEESTADO", "BS", "vSOBREEEENVIADO", "1");
         site.Post("EGRIDPAGING.", "GRIDPAGING", "NEXT");
         Assert.Equal(new[] { 35, 37 }, site.Ids());
         // The repeated GET in the same session must bring back the date and state filters. The
         // sent field reads "3" again, and the expected ids differ from the filtered page just
         // viewed.
         site.Get("wwsobreee.aspx");
         var form = site.Form();
         Assert.Equal(new[] { "03/01/2026", "", "BS", "3" }, new[] { form["vFECHAINICIO"], form["vFECHAFINAL"], form["vSOBREEEESTADO"], form["vSOBREEEENVIADO"] });
         Assert.Equal(new[] { 17, 19, 20, 22, 23, 25, 26, 28, 29, 31 }, site.Ids());
         // A new session has no saved state and gets the first unfiltered page.
         var otherSession = new Site();
         otherSession.Get("wwsobreee.aspx");
         Assert.Equal(Range(1, 10), otherSession.Ids());
      }

      [Fact]
      public void TheNewRowCallAnswersTheGridRowsAsJson()
      {
         var site = new Site();
         // No seeding is needed. The query names the new-row handler, a row count and start, and
         // four image names, and the JSON keys carry the same row suffixes as the grid controls.
         site.Get("wwsobreee.aspx?gxajaxNewRow_Grid,2,1,0001,send.png,acks.png,ackc.png,down.png");
         Assert.StartsWith("{", site.Page);
         Assert.Contains("\"vENVIARSOBRE_0001\":\"send.png\"", site.Page);
         Assert.Contains("\"vDOWNLOAD_0002\":\"down.png\"", site.Page);
      }

      [Theory]
      [InlineData("EVDOWNLOAD.CLICK.0003", "adownloadsobreee.aspx?1,3", "Sobre_3.xml", "<sobre id=\"3\"/>")]
      [InlineData("EVDOWNLOADACKSOBRE.CLICK.0003", "adownloadacksobreee.aspx?1,3", "ACKSobre_3.xml", "<ackSobre id=\"3\"/>")]
      [InlineData("EVDOWNLOADACKCFE.CLICK.0003", "adownloadackcfesobreee.aspx?1,3", "ACKCFE_3.xml", "<ackCfe id=\"3\"/>")]
      public void ARowsDownloadImageDownloadsItsXml(string evt, string page, string file, string xml)
      {
         Site.Seed(5);
         var site = new Site();
         site.Get("wwsobreee.aspx");
         // The event suffix 0003 is the third grid row, and the redirect carries company 1 and
         // envelope 3.
         site.Post(evt);
         Assert.Equal(HttpStatusCode.Found, site.Response.StatusCode);
         Assert.EndsWith("/" + page, site.Response.Headers.Location.ToString());
         site.Get(site.Response.Headers.Location.ToString());
         Assert.Equal("text/xml", site.Response.Content.Headers.ContentType.MediaType);
         Assert.Equal("attachment; filename=" + file, site.Response.Content.Headers.GetValues("Content-Disposition").Single());
         Assert.Equal(xml, site.Page);
      }

      [Theory]
      [InlineData("adownloadsobreee.aspx?1,99")]
      [InlineData("adownloadacksobreee.aspx?2,3")]
      [InlineData("adownloadsobreee.aspx?2,1000")]
      public void ADownloadOfAnEnvelopeThatIsNotThereAnswers404(string page)
      {
         Site.Seed(5);
         var site = new Site();
         site.Get(page);
         Assert.Equal(HttpStatusCode.NotFound, site.Response.StatusCode);
         Assert.Null(site.Response.Content.Headers.ContentDisposition);
      }

      /// <summary>
      /// Reads every delivered mail file under .run/mail/new and keeps those addressed to the given
      /// recipient.
      /// </summary>
      static string[] MailsTo(string address) => Directory.GetFiles(Path.Combine(Site.Root, ".run", "mail", "new"))
         .Select(File.ReadAllText).Where(m => m.Contains("To: " + address)).ToArray();

      [Fact]
      public void SendingEnvelopesMailsEachOnceWithItsXmlAndMarksItSent()
      {
         // A tick-based address keeps mails from earlier runs out of the count.
         string to = "sobres" + DateTime.Now.Ticks + "@example.com";
         Site.Seed(5, to);
         Site.Sql("UPDATE SobreEE SET SobreEEEnvioError = 'anterior' WHERE SobreEEId = 2");
         var site = new Site();
         site.Get("wwsobreee.aspx");
         site.Post("E'ENVIARSOBRE'.0002");
         // Sending row 2 marks only envelope 2 as sent. Envelope 4 stays at "0" until its own
         // send.
         Assert.Equal(new[] { "1", "0" }, new[] { site.Row("SOBREEEENVIADO", 2), site.Row("SOBREEEENVIADO", 4) });
         site.Post("E'ENVIARSOBRE'.0004");
         string[] mails = MailsTo(to);
         Assert.Equal(2, mails.Length);
         // The attachment is matched by its base64 text, so the mailed bytes must equal the
         // envelope's UTF-8 XML.
         Assert.Single(mails, m => m.Contains("filename=Sobre_2.xml") && m.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("<sobre id=\"2\"/>"))));
         Assert.Single(mails, m => m.Contains("filename=Sobre_4.xml"));
         // Envelope 2's earlier error no longer shows after a successful send, and both sends
         // leave the outbox empty.
         Assert.Equal(new[] { "1", "1", Warning }, new[] { site.Row("SOBREEEENVIADO", 2), site.Row("SOBREEEENVIADO", 4), site.Row("vWARNING", 2) });
         Assert.Equal(0L, Site.Sql("SELECT COUNT(*) FROM BandejaSalida"));
      }

      [Fact]
      public void AnEnvelopeWithoutRecipientStaysInTheOutboxWithTheReason()
      {
         // An empty recipient makes the send fail. The page still answers 200, the reason is
         // stored on the envelope, and its outbox row is kept.
         Site.Seed(3, "");
         var site = new Site();
         site.Get("wwsobreee.aspx");
         site.Post("E'ENVIARSOBRE'.0002");
         Assert.Equal(HttpStatusCode.OK, site.Response.StatusCode);
         Assert.Equal(ErrorImage, site.Row("vWARNING", 2));
         Assert.Equal("El sobre no tiene destinatario", Site.Sql("SELECT SobreEEEnvioError FROM SobreEE WHERE SobreEEId = 2"));
         Assert.Equal(1L, Site.Sql("SELECT COUNT(*) FROM BandejaSalida WHERE SobreEEId = 2"));
      }

      [Fact]
      public void TheRowsDateOpensTheViewOfThatEnvelope()
      {
         Site.Seed(3);
         Site.Sql("UPDATE SobreEE SET SobreEEEnvioError = 'sin conexión' WHERE SobreEEId = 3");
         var site = new Site();
         site.Get("wwsobreee.aspx");
         // The view link is taken from the list's HTML, so the test follows whatever the grid
         // renders for envelope 3.
         site.Get(System.Text.RegularExpressions.Regex.Match(site.Page, "href=\"(viewsobreee.aspx\\?1,3,)\"").Groups[1].Value);
         // Tag runs collapse to "|" and entities are decoded, so each label and its value can be
         // matched as "|label|value|".
         string text = System.Web.HttpUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(site.Page, "(<[^>]+>)+", "|"));
         Assert.Contains("<title>Sobre 3</title>", site.Page);
         foreach (var pair in new[] { "|Fecha|04/01/2026|", "|XML|<sobre id=\"3\"/>|", "|Enviado|Si|", "|Estado|Aceptado|", "|ACK Sobre|No|", "|Error de envío|sin conexión|" })
            Assert.Contains(pair, text);
         // An unknown id and a company other than 1 both get a not-found message naming the id,
         // not an error page.
         site.Get("viewsobreee.aspx?1,99,");
         Assert.Contains("No existe el sobre 99", site.Page);
         site.Get("viewsobreee.aspx?2,1000,");
         Assert.Contains("No existe el sobre 1000", site.Page);
      }

      [Fact]
      public void WithoutASignedInCompanyThePagesSendTheUserToNotAuthorized()
      {
         string config = Path.Combine(Site.Root, "web", "web.config"), text = File.ReadAllText(config);
         try
         {
            // Blanking EmpresaId leaves no signed-in company. The pause gives the site time to
            // pick up the edited web.config before requesting.
            File.WriteAllText(config, text.Replace("key=\"EmpresaId\" value=\"1\"", "key=\"EmpresaId\" value=\"\""));
            Thread.Sleep(3000);
            var site = new Site();
            foreach (var page in new[] { "wwsobreee.aspx", "viewsobreee.aspx?1,1," })
            {
               site.Get(page);
               Assert.Equal(HttpStatusCode.Found, site.Response.StatusCode);
               // Each page redirects, and the target page names the program that was refused.
               site.Get(site.Response.Headers.Location.ToString());
               Assert.Contains("No está autorizado a usar el programa " + (page.StartsWith("ww") ? "WWSobreEE" : "ViewSobreEE"), System.Web.HttpUtility.HtmlDecode(site.Page));
            }
         }
         finally
         {
            // The original config is always written back and given the same pause, so later tests
            // run signed in again.
            File.WriteAllText(config, text);
            Thread.Sleep(3000);
         }
      }
   }
}
