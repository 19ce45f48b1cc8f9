// Stand-in for the GeneXus .NET runtime (GxClasses): the web object and procedure base classes, the
// session, the request and response, the handler factory that web.config maps *.aspx to, and GxWebStd,
// a plain stand-in for the GeneXus web renderer: simple HTML whose buttons post the event as _EventName.
using System;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Http
{
   public abstract class GXHttpHandler : IHttpHandler
   {
      protected GxContext context;
      protected bool IsMain = true;
      string[] parms;
      int parmIndex;

      public bool IsReusable => false;

      public void ProcessRequest(HttpContext httpContext)
      {
         context = new GxContext(httpContext);
         webExecute();
      }

      public abstract void webExecute();

      public virtual void initialize() { }

      // Parameters follow the "?" separated by commas.
      protected string GetNextPar()
      {
         if (parms == null) parms = context.HttpContext.Request.Url.Query.TrimStart('?').Split(',');
         return parmIndex < parms.Length ? HttpUtility.UrlDecode(parms[parmIndex++]) : "";
      }

      protected string formatLink(string url) => url;
      protected string UrlEncode(string s) => HttpUtility.UrlEncode(s);
   }

   public abstract class GXDataArea : GXHttpHandler
   {
      protected GXWebForm Form = new GXWebForm();
      protected msglist GX_msglist = new msglist();

      protected virtual void GXStart() { }
      public virtual void initialize_properties() { }
      protected string cgiGet(string name) => context.HttpContext.Request.Form[name] ?? "";
      protected void flushBuffer() => context.HttpContext.Response.Flush();

      protected void RenderHtmlOpenForm()
      {
         context.WriteHtmlText("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode(Form.Caption) +
            "</title></head><body><form id=\"MAINFORM\" method=\"post\" action=\"" + HttpUtility.HtmlAttributeEncode(context.HttpContext.Request.RawUrl) + "\">");
         foreach (string message in GX_msglist)
            context.WriteHtmlText("<div class=\"ErrorViewer\">" + HttpUtility.HtmlEncode(message) + "</div>");
      }

      protected virtual void RenderHtmlCloseForm() => context.WriteHtmlText("</form></body></html>");
   }

   public static class GxWebStd
   {
      static string A(string s) => HttpUtility.HtmlAttributeEncode(s);

      public static void set_html_headers(GxContext context, int compressed, string title, string charset) =>
         context.HttpContext.Response.Cache.SetCacheability(HttpCacheability.NoCache);

      public static bool gx_redirect(GxContext context) => !String.IsNullOrEmpty(context.wjLoc);

      public static void gx_table_start(GxContext context, string ctrlName, string internalName, string html, string cssClass, int border,
         string align, string valign, int cellpadding, int cellspacing, string style, string rules, int width) =>
         context.WriteHtmlText("<table id=\"" + A(internalName) + "\" class=\"" + A(cssClass) + "\" style=\"" + A(style) + "\">");

      /// <summary>
      /// The link, target, visible and enabled arguments are ignored here. A label with visible 0
      /// still shows, and a link is never rendered as an anchor, unlike in the runtime.
      /// </summary>
      public static void gx_label_ctrl(GxContext context, string ctrlName, string caption, string link, string target, string jsonclick,
         string evt, string style, string cssClass, int inGrid, string tags, int visible, int enabled, int format, string helpFile) =>
         context.WriteHtmlText("<span id=\"" + A(ctrlName) + "\" class=\"" + A(cssClass) + "\">" + (format == 0 ? HttpUtility.HtmlEncode(caption) : caption) + "</span>");

      public static void gx_single_line_edit(GxContext context, string ctrlName, string value) =>
         context.WriteHtmlText("<input type=\"text\" id=\"" + A(ctrlName) + "\" name=\"" + A(ctrlName) + "\" value=\"" + A(value) + "\">");

      public static void gx_combobox_ctrl1(GxContext context, GXCombobox combo, string value) => context.WriteHtmlText(combo.ToHtml(value));

      public static void gx_button_ctrl(GxContext context, string ctrlName, string caption, string eventName, string onclick) =>
         context.WriteHtmlText("<button type=\"submit\" id=\"" + A(ctrlName) + "\" name=\"_EventName\" value=\"" + A(eventName) + "\"" +
            (onclick == "" ? "" : " onclick=\"" + A(onclick) + "\"") + ">" + HttpUtility.HtmlEncode(caption) + "</button>");

      public static void gx_hidden_field(GxContext context, string ctrlName, string value) =>
         context.WriteHtmlText("<input type=\"hidden\" name=\"" + A(ctrlName) + "\" value=\"" + A(value) + "\">");
   }

   public class GxWebSession
   {
      HttpSessionState session;

      public GxWebSession(HttpSessionState session)
      {
         this.session = session;
      }

      public string Get(string key) => session?[key] as string ?? "";

      public void Set(string key, string value)
      {
         if (session != null) session[key] = value;
      }
   }
}

namespace GeneXus.Http.Server
{
   public class GxHttpRequest
   {
      HttpRequest request;

      public GxHttpRequest(GxContext context)
      {
         request = context.HttpContext.Request;
      }

      public string Method => request.HttpMethod;
      public string ScriptName => request.Path;
      public string QueryString => request.Url.Query.TrimStart('?');
   }

   public class GxHttpResponse
   {
      HttpResponse response;

      public GxHttpResponse(HttpResponse response)
      {
         this.response = response;
      }

      public int StatusCode { set { response.StatusCode = value; } }
      public string ContentType { set { response.ContentType = value; } }
      public void AppendHeader(string name, string value) => response.AppendHeader(name, value);
      public void AddString(string s) => response.Write(s);
   }
}

namespace GeneXus.Metadata
{
   // web.config maps *.aspx here: name.aspx is served by the class GeneXus.Programs.name.
   public class HandlerFactory : IHttpHandlerFactory
   {
      public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
      {
         Type type = Assembly.Load("Programs").GetType("GeneXus.Programs." + Path.GetFileNameWithoutExtension(url).ToLowerInvariant());
         IHttpHandler handler = type == null ? null : Activator.CreateInstance(type) as IHttpHandler;
         if (handler == null) throw new HttpException(404, "Not found: " + url);
         return handler;
      }

      public void ReleaseHandler(IHttpHandler handler) { }
   }
}

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected GxContext context;
      protected bool IsMain;
   }
}
