/*
 * Serves a page that lists SobreEE rows for the company returned by loadcontext. The list is
 * filtered by two dates, a SobreEEEstado combo and six numeric combos. On every request E123L2
 * checks authorization, loads the company id, sets defaults and runs S112 and S122. On a POST,
 * STRUP3L0 then reads the posted filters and sends the grid back to its first record whenever a
 * filter differs from the value last rendered. E133L2 runs once per loaded row to pick its icon
 * and link and send only rows in the current page window, and E113L2 saves filters and page to the
 * session through S132 so S122 can restore them on a later GET. The other handlers redirect to
 * download pages or run the send procedures for the current row.
 */
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using System;
using GeneXus.Procedure;
using GeneXus.XtendedClasses;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.Drawing.Imaging;
using System.Security;
using System.Web.SessionState;
using GeneXus.WebControls;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Encryption;
using GeneXus.Application;
using GeneXus.Programs.wwpbase;
using GeneXus.Programs;
namespace GeneXus.Programs {
   public partial class wwsobreee : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      #pragma warning disable 162
      /// <summary>
      /// Runs the start event and then, on a POST, copies every posted filter and paging field into
      /// the AV variables, echoing each one back to the client through ajax_rsp_assign_attri.
      /// E123L2 runs first, so the posted combo values below replace the value 3 that it just
      /// assigned.
      /// </summary>
      protected void STRUP3L0( )
      {
         AV34Pgmname = "WWSobreEE";
         context.Gx_err = 0;
         // The error checkbox is shown read-only; only E133L2 sets the value behind it, row by
         // row.
         chkavError.Enabled = (short)(0);
         // wbGlbDoneStart stays 0 while the start event runs and is set to 1 right after it.
         context.wbGlbDoneStart = 0;
         /* Execute user event: E123L2 */
         E123L2 ();
         context.wbGlbDoneStart = 1;
         // The reading of form values happens only on POST; any other method goes to
         // dynload_actions instead.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // VCDate returning 0 marks the typed Fecha Inicio as not a valid date. The page then
            // queues the GXM_faildate message for vFECHAINICIO, moves focus there, flags wbErr and
            // falls back to DateTime.MinValue.
            if ( context.localUtil.VCDate( cgiGet( edtavFechainicio_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha Inicio"}), 1, "vFECHAINICIO");
               GX_FocusControl = edtavFechainicio_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV15FechaInicio = DateTime.MinValue;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15FechaInicio", context.localUtil.Format(AV15FechaInicio, "99/99/9999"));
            }
            else
            {
               // A valid date is parsed with the same format argument 2 used by VCDate, so the
               // check and the parse agree.
               AV15FechaInicio = context.localUtil.CToD( cgiGet( edtavFechainicio_Internalname), 2);
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15FechaInicio", context.localUtil.Format(AV15FechaInicio, "99/99/9999"));
            }
            // Same validation as Fecha Inicio; an invalid Fecha Final also becomes
            // DateTime.MinValue with wbErr set.
            if ( context.localUtil.VCDate( cgiGet( edtavFechafinal_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha Final"}), 1, "vFECHAFINAL");
               GX_FocusControl = edtavFechafinal_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV16FechaFinal = DateTime.MinValue;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FechaFinal", context.localUtil.Format(AV16FechaFinal, "99/99/9999"));
            }
            else
            {
               AV16FechaFinal = context.localUtil.CToD( cgiGet( edtavFechafinal_Internalname), 2);
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FechaFinal", context.localUtil.Format(AV16FechaFinal, "99/99/9999"));
            }
            // For each combo, the control's CurrentValue and the matching AV variable are both set
            // from the same posted field. For the numeric combos the text goes through
            // NumberUtil.Val with "." as decimal point and is then cast to short.
            cmbavSobreeeestado.Name = cmbavSobreeeestado_Internalname;
            cmbavSobreeeestado.CurrentValue = cgiGet( cmbavSobreeeestado_Internalname);
            AV17SobreEEEstado = cgiGet( cmbavSobreeeestado_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17SobreEEEstado", AV17SobreEEEstado);
            cmbavSobreeeenviado.Name = cmbavSobreeeenviado_Internalname;
            cmbavSobreeeenviado.CurrentValue = cgiGet( cmbavSobreeeenviado_Internalname);
            AV18SobreEEEnviado = (short)(NumberUtil.Val( cgiGet( cmbavSobreeeenviado_Internalname), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18SobreEEEnviado", StringUtil.LTrim( StringUtil.Str( (decimal)(AV18SobreEEEnviado), 4, 0)));
            cmbavSobreeeexterno.Name = cmbavSobreeeexterno_Internalname;
            cmbavSobreeeexterno.CurrentValue = cgiGet( cmbavSobreeeexterno_Internalname);
            AV22SobreEEExterno = (short)(NumberUtil.Val( cgiGet( cmbavSobreeeexterno_Internalname), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV22SobreEEExterno", StringUtil.Str( (decimal)(AV22SobreEEExterno), 1, 0));
            cmbavSobreeeacksobrerecgen.Name = cmbavSobreeeacksobrerecgen_Internalname;
            cmbavSobreeeacksobrerecgen.CurrentValue = cgiGet( cmbavSobreeeacksobrerecgen_Internalname);
            AV24SobreEEACKSobreRecGen = (short)(NumberUtil.Val( cgiGet( cmbavSobreeeacksobrerecgen_Internalname), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV24SobreEEACKSobreRecGen", StringUtil.LTrim( StringUtil.Str( (decimal)(AV24SobreEEACKSobreRecGen), 4, 0)));
            cmbavSobreeeacksobreenviado.Name = cmbavSobreeeacksobreenviado_Internalname;
            cmbavSobreeeacksobreenviado.CurrentValue = cgiGet( cmbavSobreeeacksobreenviado_Internalname);
            AV26SobreEEAckSobreEnviado = (short)(NumberUtil.Val( cgiGet( cmbavSobreeeacksobreenviado_Internalname), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26SobreEEAckSobreEnviado", StringUtil.Str( (decimal)(AV26SobreEEAckSobreEnviado), 1, 0));
            cmbavSobreeeackcferecgen.Name = cmbavSobreeeackcferecgen_Internalname;
            cmbavSobreeeackcferecgen.CurrentValue = cgiGet( cmbavSobreeeackcferecgen_Internalname);
            AV23SobreEEACKCFERecGen = (short)(NumberUtil.Val( cgiGet( cmbavSobreeeackcferecgen_Internalname), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV23SobreEEACKCFERecGen", StringUtil.LTrim( StringUtil.Str( (decimal)(AV23SobreEEACKCFERecGen), 4, 0)));
            cmbavSobreeeackcfeenviado.Name = cmbavSobreeeackcfeenviado_Internalname;
            cmbavSobreeeackcfeenviado.CurrentValue = cgiGet( cmbavSobreeeackcfeenviado_Internalname);
            AV25SobreEEAckCfeEnviado = (short)(NumberUtil.Val( cgiGet( cmbavSobreeeackcfeenviado_Internalname), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25SobreEEAckCfeEnviado", StringUtil.Str( (decimal)(AV25SobreEEAckCfeEnviado), 1, 0));
            // These hidden fields carry the grid's row count, first record offset, end-of-file
            // flag and rows per page from the previous render.
            nRC_Grid = (short)(context.localUtil.CToN( cgiGet( "nRC_Grid"), ",", "."));
            GRID_nFirstRecordOnPage = (int)(context.localUtil.CToN( cgiGet( "GRID_nFirstRecordOnPage"), ",", "."));
            GRID_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRID_nEOF"), ",", "."));
            subGrid_Rows = (short)(context.localUtil.CToN( cgiGet( "GRID_Rows"), ",", "."));
            // GXKey is the GX_SESSION_ID cookie decrypted with the server key.
            GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            /* Check if conditions changed and reset current page numbers */
            if ( context.localUtil.CToD( cgiGet( "GXH_vFECHAINICIO"), 2) != AV15FechaInicio )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToD( cgiGet( "GXH_vFECHAFINAL"), 2) != AV16FechaFinal )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( StringUtil.StrCmp(cgiGet( "GXH_vSOBREEEESTADO"), AV17SobreEEEstado) != 0 )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToN( cgiGet( "GXH_vSOBREEEENVIADO"), ",", ".") != Convert.ToDecimal( AV18SobreEEEnviado ))
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToN( cgiGet( "GXH_vSOBREEEEXTERNO"), ",", ".") != Convert.ToDecimal( AV22SobreEEExterno ))
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToN( cgiGet( "GXH_vSOBREEEACKSOBRERECGEN"), ",", ".") != Convert.ToDecimal( AV24SobreEEACKSobreRecGen ))
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToN( cgiGet( "GXH_vSOBREEEACKSOBREENVIADO"), ",", ".") != Convert.ToDecimal( AV26SobreEEAckSobreEnviado ))
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToN( cgiGet( "GXH_vSOBREEEACKCFERECGEN"), ",", ".") != Convert.ToDecimal( AV23SobreEEACKCFERecGen ))
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToN( cgiGet( "GXH_vSOBREEEACKCFEENVIADO"), ",", ".") != Convert.ToDecimal( AV25SobreEEAckCfeEnviado ))
            {
               GRID_nFirstRecordOnPage = 0;
            }
         }
         else
         {
            dynload_actions( ) ;
         }
      }

      #pragma warning restore 162
      /// <summary>
      /// Also runs the start event; returnInSub lets a subroutine stop the rest of the event.
      /// </summary>
      protected override void GXStart( )
      {
         /* Execute user event: E123L2 */
         E123L2 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Start event that handles authorization, loads the company, sets the grid size and title,
      /// prepares session state and fills the icon and filter defaults.
      /// </summary>
      protected void E123L2( )
      {
         /* Start Routine */
         new isauthorized(context ).execute(  AV34Pgmname, out  AV5IsAuthorized) ;
         // When isauthorized returns false for the program name, wjLoc points to
         // notauthorized.aspx, with the program name as its query string.
         if ( ! AV5IsAuthorized )
         {
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV34Pgmname));
            context.wjLocDisableFrm = 1;
         }
         // AV21empresaID comes from the loaded context and is the company id later passed to the
         // download pages and send procedures.
         new loadcontext(context ).execute(out  AV6Context) ;
         AV21empresaID = AV6Context.gxTpr_Empresaid;
         // Ten rows per page; E133L2 uses this through subGrid_Rows when deciding which rows to
         // send.
         subGrid_Rows = 10;
         Form.Caption = "Sobres Entre Empresas";
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, "FORM", "Caption", Form.Caption);
         /* Execute user subroutine: S112 */
         S112 ();
         if (returnInSub) return;
         /* Execute user subroutine: S122 */
         S122 ();
         if (returnInSub) return;
         // Each icon variable is paired with a _GXI variable holding the URL form of the same
         // themed image path from GXDbFile.PathToUrl. The three download icons share one image and
         // the send icon uses another.
         AV27download = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV35Download_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         AV28DownloadACKCfe = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV36Downloadackcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         AV29DownloadACKSobre = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV37Downloadacksobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         AV30enviarSobre = context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( ));
         AV38Enviarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( )));
         // Six numeric combo filters start at 3 and are echoed to the client. AV18SobreEEEnviado
         // and AV24SobreEEACKSobreRecGen are formatted with LTrim(Str(...,4,0)), while the others
         // use Str(...,1,0).
         AV18SobreEEEnviado = 3;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18SobreEEEnviado", StringUtil.LTrim( StringUtil.Str( (decimal)(AV18SobreEEEnviado), 4, 0)));
         AV22SobreEEExterno = 3;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV22SobreEEExterno", StringUtil.Str( (decimal)(AV22SobreEEExterno), 1, 0));
         AV26SobreEEAckSobreEnviado = 3;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26SobreEEAckSobreEnviado", StringUtil.Str( (decimal)(AV26SobreEEAckSobreEnviado), 1, 0));
         AV24SobreEEACKSobreRecGen = 3;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV24SobreEEACKSobreRecGen", StringUtil.LTrim( StringUtil.Str( (decimal)(AV24SobreEEACKSobreRecGen), 4, 0)));
         AV23SobreEEACKCFERecGen = 3;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV23SobreEEACKCFERecGen", StringUtil.LTrim( StringUtil.Str( (decimal)(AV23SobreEEACKCFERecGen), 4, 0)));
         AV25SobreEEAckCfeEnviado = 3;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25SobreEEAckCfeEnviado", StringUtil.Str( (decimal)(AV25SobreEEAckCfeEnviado), 1, 0));
      }

      /// <summary>
      /// Refresh event whose only step is S132, so the current filters and page are written to the
      /// session on each refresh.
      /// </summary>
      protected void E113L2( )
      {
         /* Refresh Routine */
         /* Execute user subroutine: S132 */
         S132 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Runs once per row read for the grid, with A-prefixed fields holding that row's values. It
      /// starts every row with the first warning image and AV20error false, then switches both when
      /// the row has a send error.
      /// </summary>
      private void E133L2( )
      {
         /* Grid_Load Routine */
         AV19warning = context.GetImagePath( "9784d812-9421-46ac-b184-6ae232539adc", "", context.GetTheme( ));
         AV39Warning_GXI = GXDbFile.PathToUrl( context.GetImagePath( "9784d812-9421-46ac-b184-6ae232539adc", "", context.GetTheme( )));
         AV20error = false;
         // RTrim makes a value made only of spaces count as empty, so such a row keeps the default
         // icon.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A249SobreEEEnvioError)) )
         {
            AV19warning = context.GetImagePath( "c06665f7-6aa4-46a0-80ae-c5788ff3ba92", "", context.GetTheme( ));
            AV39Warning_GXI = GXDbFile.PathToUrl( context.GetImagePath( "c06665f7-6aa4-46a0-80ae-c5788ff3ba92", "", context.GetTheme( )));
            AV20error = true;
         }
         // The date column links to viewsobreee.aspx with the row's EmpresaId, SobreEEId and an
         // empty third parameter, each URL-encoded and joined by commas.
         edtSobreEEFecha_Link = formatLink("viewsobreee.aspx") + "?" + UrlEncode("" +A1EmpresaId) + "," + UrlEncode("" +A236SobreEEId) + "," + UrlEncode(StringUtil.RTrim(""));
         // wbStart is set to 65 unless it holds -1, which is left unchanged.
         if ( ( wbStart != -1 ) )
         {
            wbStart = (short)(65);
         }
         // A row is sent when the grid is on its last page, when subGrid_Rows is 0, or when the
         // row counter falls in the current window. For example, with GRID_nFirstRecordOnPage 10
         // and subGrid_Recordsperpage returning 10, rows counted 10 to 19 are sent.
         if ( ( subGrid_Islastpage == 1 ) || ( subGrid_Rows == 0 ) || ( ( GRID_nCurrentRecord >= GRID_nFirstRecordOnPage ) && ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) ) )
         {
            sendrow_652( ) ;
         }
         // The counter advances for every row read, sent or not, which is what lets the window
         // test skip earlier pages.
         GRID_nCurrentRecord = (int)(GRID_nCurrentRecord+1);
      }

      /// <summary>
      /// On a GET, reloads the grid state saved under the program name plus "GridState". The four
      /// filter values are taken only when the saved collection has at least four entries, in the
      /// order FechaInicio, FechaFinal, SobreEEEstado and SobreEEEnviado.
      /// </summary>
      protected void S122( )
      {
         if ( StringUtil.StrCmp(AV8HTTPRequest.Method, "GET") == 0 )
         {
            AV9GridState.FromXml(AV7Session.Get(AV34Pgmname+"GridState"), "");
            if ( AV9GridState.gxTpr_Filtervalues.Count >= 4 )
            {
               AV15FechaInicio = context.localUtil.CToD( ((SdtGridState_FilterValue)AV9GridState.gxTpr_Filtervalues.Item(1)).gxTpr_Value, 2);
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15FechaInicio", context.localUtil.Format(AV15FechaInicio, "99/99/9999"));
               AV16FechaFinal = context.localUtil.CToD( ((SdtGridState_FilterValue)AV9GridState.gxTpr_Filtervalues.Item(2)).gxTpr_Value, 2);
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FechaFinal", context.localUtil.Format(AV16FechaFinal, "99/99/9999"));
               AV17SobreEEEstado = ((SdtGridState_FilterValue)AV9GridState.gxTpr_Filtervalues.Item(3)).gxTpr_Value;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17SobreEEEstado", AV17SobreEEEstado);
               AV18SobreEEEnviado = (short)(NumberUtil.Val( ((SdtGridState_FilterValue)AV9GridState.gxTpr_Filtervalues.Item(4)).gxTpr_Value, "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18SobreEEEnviado", StringUtil.LTrim( StringUtil.Str( (decimal)(AV18SobreEEEnviado), 4, 0)));
            }
            // A saved page number is clamped to the current page count. For example, saved page 5
            // with a count of 3 goes to page 3, while a count of 0 leaves the saved page as is.
            if ( AV9GridState.gxTpr_Currentpage > 0 )
            {
               AV11GridPageCount = subGrid_Pagecount( );
               if ( ( AV11GridPageCount > 0 ) && ( AV11GridPageCount < AV9GridState.gxTpr_Currentpage ) )
               {
                  subgrid_gotopage( AV11GridPageCount) ;
               }
               else
               {
                  subgrid_gotopage( AV9GridState.gxTpr_Currentpage) ;
               }
            }
         }
      }

      /// <summary>
      /// Loads the stored grid state so its other fields are kept, records the current page, then
      /// replaces the filter list with four entries. Dates are stored through DToC with format 2
      /// and "/", and SobreEEEnviado through Str(...,4,0), which S122 reads back with CToD and
      /// NumberUtil.Val.
      /// </summary>
      protected void S132( )
      {
         AV9GridState.FromXml(AV7Session.Get(AV34Pgmname+"GridState"), "");
         AV9GridState.gxTpr_Currentpage = (short)(subGrid_Currentpage());
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV9GridState", AV9GridState);
         // Clearing first keeps the list at exactly four entries instead of growing on every
         // refresh.
         AV9GridState.gxTpr_Filtervalues.Clear();
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         AV10GridStateFilterValue.gxTpr_Value = context.localUtil.DToC( AV15FechaInicio, 2, "/");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV10GridStateFilterValue", AV10GridStateFilterValue);
         AV9GridState.gxTpr_Filtervalues.Add(AV10GridStateFilterValue, 0);
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         AV10GridStateFilterValue.gxTpr_Value = context.localUtil.DToC( AV16FechaFinal, 2, "/");
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV10GridStateFilterValue", AV10GridStateFilterValue);
         AV9GridState.gxTpr_Filtervalues.Add(AV10GridStateFilterValue, 0);
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         AV10GridStateFilterValue.gxTpr_Value = AV17SobreEEEstado;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV10GridStateFilterValue", AV10GridStateFilterValue);
         AV9GridState.gxTpr_Filtervalues.Add(AV10GridStateFilterValue, 0);
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         AV10GridStateFilterValue.gxTpr_Value = StringUtil.Str( (decimal)(AV18SobreEEEnviado), 4, 0);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV10GridStateFilterValue", AV10GridStateFilterValue);
         AV9GridState.gxTpr_Filtervalues.Add(AV10GridStateFilterValue, 0);
         // Stored as XML under the same key that S122 reads.
         AV7Session.Set(AV34Pgmname+"GridState", AV9GridState.ToXml(false, true, "GridState", "envelopes.example"));
      }

      /// <summary>
      /// Builds a transaction context naming this program as caller, with CallerOnDelete true, the
      /// current script and query string as the return URL and "SobreEE" as transaction name. It is
      /// then stored in the session under "TrnContext". Each property change is echoed to the
      /// client as it is made.
      /// </summary>
      protected void S112( )
      {
         /* 'LOADTRANSACTIONCONTEXT' Routine */
         AV12TrnContext = new SdtTransactionContext(context);
         AV12TrnContext.gxTpr_Callerobject = AV34Pgmname;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12TrnContext", AV12TrnContext);
         AV12TrnContext.gxTpr_Callerondelete = true;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12TrnContext", AV12TrnContext);
         AV12TrnContext.gxTpr_Callerurl = AV8HTTPRequest.ScriptName+"?"+AV8HTTPRequest.QueryString;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12TrnContext", AV12TrnContext);
         AV12TrnContext.gxTpr_Transactionname = "SobreEE";
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12TrnContext", AV12TrnContext);
         AV7Session.Set("TrnContext", AV12TrnContext.ToXml(false, true, "TransactionContext", "envelopes.example"));
      }

      /// <summary>
      /// The three download handlers each redirect to their own page, passing AV21empresaID and the
      /// current row's A236SobreEEId comma-separated, with wjLocDisableFrm 0, unlike the 1 used for
      /// the authorization redirect.
      /// </summary>
      protected void E143L2( )
      {
         /* 'Download' Routine */
         context.wjLoc = formatLink("adownloadsobreee.aspx") + "?" + UrlEncode("" +AV21empresaID) + "," + UrlEncode("" +A236SobreEEId);
         context.wjLocDisableFrm = 0;
      }

      protected void E153L2( )
      {
         /* 'DownloadACKSobre' Routine */
         context.wjLoc = formatLink("adownloadacksobreee.aspx") + "?" + UrlEncode("" +AV21empresaID) + "," + UrlEncode("" +A236SobreEEId);
         context.wjLocDisableFrm = 0;
      }

      protected void E163L2( )
      {
         /* 'DownloadACKCfe' Routine */
         context.wjLoc = formatLink("adownloadackcfesobreee.aspx") + "?" + UrlEncode("" +AV21empresaID) + "," + UrlEncode("" +A236SobreEEId);
         context.wjLocDisableFrm = 0;
      }

      /// <summary>
      /// Runs three procedures in order for the current row. A236SobreEEId goes to
      /// prcmarcarsobreeeparaenviar by ref, so any value that call leaves in it is what
      /// prcgenerarbandejasalida receives. prcenviacorreo then gets A1EmpresaId and returns a
      /// message and the error flag.
      /// </summary>
      protected void E173L2( )
      {
         /* 'EnviarSobre' Routine */
         new prcmarcarsobreeeparaenviar(context ).execute(  AV21empresaID, ref  A236SobreEEId) ;
         new prcgenerarbandejasalida(context ).execute(  AV21empresaID,  A236SobreEEId) ;
         new prcenviacorreo(context ).execute(  A1EmpresaId, out  AV31errormsg, out  AV20error) ;
      }

      /// <summary>
      /// With wbgen true, writes the ViewTable start, a title row with the label, and opens a row
      /// and cell without closing them, so wb_table2_8_3L2 writes its content inside that cell.
      /// With false, it only passes false on to the nested table.
      /// </summary>
      protected void wb_table1_2_3L2( bool wbgen )
      {
         if ( wbgen )
         {
            /* Table start */
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable_Internalname, tblTable_Internalname, "", "ViewTable", 0, "", "", 0, 0, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td class=\"SubTitle\" >") ;
            /* Text block */
            ClassString = "";
            StyleString = "";
            GxWebStd.gx_label_ctrl( context, lblTitletext_Internalname, "Sobres Entre Empresas", "", "", lblTitletext_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_WWSobreEE.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            wb_table2_8_3L2( true) ;
         }
         else
         {
            wb_table2_8_3L2( false) ;
         }
         return  ;
      }

   }

}
