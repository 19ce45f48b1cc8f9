/*
 * Decodes browser events posted to a page with a grid (grid 65) and sets up the page's filter
 * combos and row controls. PA3L2 runs its setup once per instance: it keeps a session key in a
 * cookie, fills the filter combos and names the row controls. EVT3L2 reads the posted event name.
 * For row events it first copies the clicked row's posted values into the page fields, then calls
 * the matching handler. WE3L2 sets Rfr0gs, refreshes and may close the form. These methods share
 * fields such as sGXsfl_65_idx (the current row suffix), Rfr0gs and context.wbHandled.
 */
using System;
using System.Web.UI;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Encryption;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
namespace GeneXus.Programs {
   public partial class wwsobreee : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Routes one posted event to its handler. The event name starts with a type letter: "M"
      /// events are skipped and "E" events are parsed further. Names ending in "." are page-level;
      /// other names carry a four-digit row suffix that picks the grid row whose posted values are
      /// loaded first. Every non-"M" event ends with context.wbHandled set to 1, even when no
      /// branch matched.
      /// </summary>
      protected void EVT3L2( )
      {
         // Only POST requests are dispatched; a GET leaves every field as it was.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // Dispatch is skipped when a redirect location is already set, when nUserReturn is 1,
            // or when wbErr is already set.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) && ! wbErr )
            {
               // EvtGridId and EvtRowId are read here, but the branches below use only sEvt and
               // its suffix.
               sEvt = cgiGet( "_EventName");
               EvtGridId = cgiGet( "_EventGridId");
               EvtRowId = cgiGet( "_EventRowId");
               // An empty or missing _EventName means there is no event, so nothing is marked
               // handled.
               if ( StringUtil.Len( sEvt) > 0 )
               {
                  // Splits the type letter off the name; for example, "EREFRESH." becomes type "E"
                  // and name "REFRESH.".
                  sEvtType = StringUtil.Left( sEvt, 1);
                  sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
                  if ( StringUtil.StrCmp(sEvtType, "M") != 0 )
                  {
                     if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
                     {
                        // A trailing "." marks a name without a row suffix. For "REFRESH.", the
                        // dot is dropped and the name is matched as "REFRESH".
                        sEvtType = StringUtil.Right( sEvt, 1);
                        if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                        {
                           sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                           if ( StringUtil.StrCmp(sEvt, "RFR") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                           }
                           else if ( StringUtil.StrCmp(sEvt, "REFRESH") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              /* Execute user event: REFRESH */
                              E113L2 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                           }
                           else if ( StringUtil.StrCmp(sEvt, "GRIDPAGING") == 0 )
                           {
                              context.wbHandled = 1;
                              // The paging direction comes from a separate GRIDPAGING field. A
                              // value other than FIRST, PREV, NEXT or LAST changes no page, but
                              // dynload_actions still runs.
                              sEvt = cgiGet( "GRIDPAGING");
                              if ( StringUtil.StrCmp(sEvt, "FIRST") == 0 )
                              {
                                 subgrid_firstpage( ) ;
                              }
                              else if ( StringUtil.StrCmp(sEvt, "PREV") == 0 )
                              {
                                 subgrid_previouspage( ) ;
                              }
                              else if ( StringUtil.StrCmp(sEvt, "NEXT") == 0 )
                              {
                                 subgrid_nextpage( ) ;
                              }
                              else if ( StringUtil.StrCmp(sEvt, "LAST") == 0 )
                              {
                                 subgrid_lastpage( ) ;
                              }
                              dynload_actions( ) ;
                           }
                        }
                        else
                        {
                           // Without a trailing dot, the last four characters are the row number.
                           // For example, "VDOWNLOAD.CLICK.0003" yields sEvtType "0003" and sEvt
                           // "VDOWNLOAD.CLICK.".
                           sEvtType = StringUtil.Right( sEvt, 4);
                           sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-4));
                           // Row values are loaded only when the name starts with one of these
                           // event names. Any other suffixed name is left unhandled apart from the
                           // wbHandled flag set at the end.
                           if ( ( StringUtil.StrCmp(StringUtil.Left( sEvt, 5), "START") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 9), "GRID.LOAD") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 15), "VDOWNLOAD.CLICK") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 23), "VDOWNLOADACKSOBRE.CLICK") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 21), "VDOWNLOADACKCFE.CLICK") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 13), "'ENVIARSOBRE'") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 5), "ENTER") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 6), "CANCEL") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 15), "VDOWNLOAD.CLICK") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 23), "VDOWNLOADACKSOBRE.CLICK") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 21), "VDOWNLOADACKCFE.CLICK") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 14), "'ENVIAR SOBRE'") == 0 ) )
                           {
                              // Re-pads the row number to four digits: "0003" gives 3, then "0003"
                              // again, so the control names below match the names rendered for
                              // that row.
                              nGXsfl_65_idx = (short)(NumberUtil.Val( sEvtType, "."));
                              sGXsfl_65_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_65_idx), 4, 0), 4, "0");
                              // Each control name is a base name plus "_" and the row suffix, such
                              // as "vDOWNLOAD_0003" for row 3. The handlers read the fields filled
                              // from these names, so the names must point at the clicked row.
                              edtavWarning_Internalname = "vWARNING_"+sGXsfl_65_idx;
                              edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_65_idx;
                              edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_65_idx;
                              edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_65_idx;
                              chkavError_Internalname = "vERROR_"+sGXsfl_65_idx;
                              edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_65_idx;
                              edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_65_idx;
                              edtSobreEEFecha_Internalname = "SOBREEEFECHA_"+sGXsfl_65_idx;
                              edtSobreEEFechaHora_Internalname = "SOBREEEFECHAHORA_"+sGXsfl_65_idx;
                              edtSobreEEXMLGenerado_Internalname = "SOBREEEXMLGENERADO_"+sGXsfl_65_idx;
                              edtSobreEEIdEmisor_Internalname = "SOBREEEIDEMISOR_"+sGXsfl_65_idx;
                              edtSobreEEIdReceptor_Internalname = "SOBREEEIDRECEPTOR_"+sGXsfl_65_idx;
                              edtSobreEECorreoDestinatario_Internalname = "SOBREEECORREODESTINATARIO_"+sGXsfl_65_idx;
                              chkSobreEEEnviado_Internalname = "SOBREEEENVIADO_"+sGXsfl_65_idx;
                              edtavEnviarsobre_Internalname = "vENVIARSOBRE_"+sGXsfl_65_idx;
                              cmbSobreEEEstado_Internalname = "SOBREEEESTADO_"+sGXsfl_65_idx;
                              chkSobreEEACKSobreRecGen_Internalname = "SOBREEEACKSOBRERECGEN_"+sGXsfl_65_idx;
                              chkSobreEEACKCFERecGen_Internalname = "SOBREEEACKCFERECGEN_"+sGXsfl_65_idx;
                              // Copies the clicked row's posted values into the page fields, so
                              // the handler called below works on that row rather than on whatever
                              // row was rendered last.
                              AV19warning = cgiGet( edtavWarning_Internalname);
                              AV27download = cgiGet( edtavDownload_Internalname);
                              AV29DownloadACKSobre = cgiGet( edtavDownloadacksobre_Internalname);
                              AV28DownloadACKCfe = cgiGet( edtavDownloadackcfe_Internalname);
                              AV20error = StringUtil.StrToBool( cgiGet( chkavError_Internalname));
                              // Numeric ids are parsed with CToN and cast to long, so a fractional
                              // posted value loses its fraction.
                              A236SobreEEId = (long)(context.localUtil.CToN( cgiGet( edtSobreEEId_Internalname), ",", "."));
                              A1EmpresaId = (long)(context.localUtil.CToN( cgiGet( edtEmpresaId_Internalname), ",", "."));
                              A237SobreEEFecha = context.localUtil.CToD( cgiGet( edtSobreEEFecha_Internalname), 2);
                              // Each n flag is cleared right after its value is read, and the same
                              // pairing holds for every nullable column below.
                              n237SobreEEFecha = false;
                              A238SobreEEFechaHora = context.localUtil.CToT( cgiGet( edtSobreEEFechaHora_Internalname));
                              n238SobreEEFechaHora = false;
                              A196SobreEEXMLGenerado = cgiGet( edtSobreEEXMLGenerado_Internalname);
                              n196SobreEEXMLGenerado = false;
                              A309SobreEEIdEmisor = (long)(context.localUtil.CToN( cgiGet( edtSobreEEIdEmisor_Internalname), ",", "."));
                              n309SobreEEIdEmisor = false;
                              A239SobreEEIdReceptor = (long)(context.localUtil.CToN( cgiGet( edtSobreEEIdReceptor_Internalname), ",", "."));
                              n239SobreEEIdReceptor = false;
                              A248SobreEECorreoDestinatario = cgiGet( edtSobreEECorreoDestinatario_Internalname);
                              n248SobreEECorreoDestinatario = false;
                              // A checkbox counts as checked only when it posts exactly "1". Any
                              // other value, including an empty or absent one, stores 0.
                              A240SobreEEEnviado = (short)((StringUtil.StrCmp(cgiGet( chkSobreEEEnviado_Internalname), "1")==0 ? 1 : 0));
                              n240SobreEEEnviado = false;
                              AV30enviarSobre = cgiGet( edtavEnviarsobre_Internalname);
                              // The row's state combo is renamed and given the posted value;
                              // A241SobreEEEstado then takes the same posted string.
                              cmbSobreEEEstado.Name = cmbSobreEEEstado_Internalname;
                              cmbSobreEEEstado.CurrentValue = cgiGet( cmbSobreEEEstado_Internalname);
                              A241SobreEEEstado = cgiGet( cmbSobreEEEstado_Internalname);
                              n241SobreEEEstado = false;
                              A242SobreEEACKSobreRecGen = (short)((StringUtil.StrCmp(cgiGet( chkSobreEEACKSobreRecGen_Internalname), "1")==0 ? 1 : 0));
                              n242SobreEEACKSobreRecGen = false;
                              A243SobreEEACKCFERecGen = (short)((StringUtil.StrCmp(cgiGet( chkSobreEEACKCFERecGen_Internalname), "1")==0 ? 1 : 0));
                              n243SobreEEACKCFERecGen = false;
                              // With the row values loaded, the trailing "." is stripped and the
                              // name is matched exactly, so "VDOWNLOAD.CLICK." runs its handler
                              // against the loaded row.
                              sEvtType = StringUtil.Right( sEvt, 1);
                              if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                              {
                                 sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                                 if ( StringUtil.StrCmp(sEvt, "START") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: START */
                                    E123L2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "GRID.LOAD") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: GRID.LOAD */
                                    E133L2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "VDOWNLOAD.CLICK") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: 'VDOWNLOAD.CLICK' */
                                    E143L2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "VDOWNLOADACKSOBRE.CLICK") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: 'VDOWNLOADACKSOBRE.CLICK' */
                                    E153L2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "VDOWNLOADACKCFE.CLICK") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: 'VDOWNLOADACKCFE.CLICK' */
                                    E163L2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "'ENVIARSOBRE'") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                    /* Execute user event: 'EnviarSobre' */
                                    E173L2 ();
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    if ( ! wbErr )
                                    {
                                       // Rfr0gs becomes true when any filter variable differs from
                                       // its hidden GXH_ field. For example, a posted
                                       // GXH_vSOBREEEENVIADO of "1" against AV18SobreEEEnviado 3
                                       // sets it.
                                       Rfr0gs = false;
                                       // Dates are compared after parsing with the same CToD call
                                       // used for the row date, so equal dates in different text
                                       // forms do not count as a change.
                                       if ( context.localUtil.CToD( cgiGet( "GXH_vFECHAINICIO"), 2) != AV15FechaInicio )
                                       {
                                          Rfr0gs = true;
                                       }
                                       if ( context.localUtil.CToD( cgiGet( "GXH_vFECHAFINAL"), 2) != AV16FechaFinal )
                                       {
                                          Rfr0gs = true;
                                       }
                                       if ( StringUtil.StrCmp(cgiGet( "GXH_vSOBREEEESTADO"), AV17SobreEEEstado) != 0 )
                                       {
                                          Rfr0gs = true;
                                       }
                                       if ( context.localUtil.CToN( cgiGet( "GXH_vSOBREEEENVIADO"), ",", ".") != Convert.ToDecimal( AV18SobreEEEnviado) )
                                       {
                                          Rfr0gs = true;
                                       }
                                       if ( context.localUtil.CToN( cgiGet( "GXH_vSOBREEEEXTERNO"), ",", ".") != Convert.ToDecimal( AV22SobreEEExterno) )
                                       {
                                          Rfr0gs = true;
                                       }
                                       if ( context.localUtil.CToN( cgiGet( "GXH_vSOBREEEACKSOBRERECGEN"), ",", ".") != Convert.ToDecimal( AV24SobreEEACKSobreRecGen) )
                                       {
                                          Rfr0gs = true;
                                       }
                                       if ( context.localUtil.CToN( cgiGet( "GXH_vSOBREEEACKSOBREENVIADO"), ",", ".") != Convert.ToDecimal( AV26SobreEEAckSobreEnviado) )
                                       {
                                          Rfr0gs = true;
                                       }
                                       if ( context.localUtil.CToN( cgiGet( "GXH_vSOBREEEACKCFERECGEN"), ",", ".") != Convert.ToDecimal( AV23SobreEEACKCFERecGen) )
                                       {
                                          Rfr0gs = true;
                                       }
                                       if ( context.localUtil.CToN( cgiGet( "GXH_vSOBREEEACKCFEENVIADO"), ",", ".") != Convert.ToDecimal( AV25SobreEEAckCfeEnviado) )
                                       {
                                          Rfr0gs = true;
                                       }
                                       // ENTER calls no user handler in this method. It only
                                       // records whether a filter changed, and only when wbErr is
                                       // not set.
                                       dynload_actions( ) ;
                                    }
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "CANCEL") == 0 )
                                 {
                                    // CANCEL only marks the event handled and runs
                                    // dynload_actions.
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "'ENVIAR SOBRE'") == 0 )
                                 {
                                    // 'ENVIAR SOBRE' differs from 'ENVIARSOBRE' by its space. This
                                    // branch only marks the event handled.
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                 }
                                 else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
                                 {
                                    context.wbHandled = 1;
                                    dynload_actions( ) ;
                                 }
                              }
                           }
                        }
                     }
                     // Reached for every type letter except "M", so names that matched no branch
                     // are still marked handled.
                     context.wbHandled = 1;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Finishes the request. When no redirect is pending, it forces Rfr0gs and calls Refresh. It
      /// then closes the form only if there is still no redirect and nGXWrapped is 1.
      /// </summary>
      protected void WE3L2( )
      {
         if ( ! GxWebStd.gx_redirect( context) )
         {
            // Rfr0gs is set true here regardless of the value the ENTER comparison in EVT3L2
            // computed.
            Rfr0gs = true;
            Refresh( );
            // The redirect check repeats after Refresh, so a redirect present at this point skips
            // closing the form.
            if ( ! GxWebStd.gx_redirect( context) )
            {
               if ( nGXWrapped == 1 )
               {
                  RenderHtmlCloseForm( ) ;
               }
            }
         }
      }

      /// <summary>
      /// Sets up the page once per instance, guarded by nDonePA. It ensures a session cookie exists
      /// and derives GXKey from it. It fills each filter combo and snaps its variable to a listed
      /// value, then names the row checkboxes and the row state combo after the current row suffix.
      /// </summary>
      protected void PA3L2( )
      {
         if ( nDonePA == 0 )
         {
            // A missing cookie and one that is blank after trimming are treated the same.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               // The new cookie holds the encryption key encrypted with the server key.
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (short)(0));
            }
            // GXKey is recovered by decrypting the cookie value with the server key.
            GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            cmbavSobreeeestado.Name = "vSOBREEEESTADO";
            cmbavSobreeeestado.WebTags = "";
            // Each filter combo is filled before its variable is checked, so getValidValue
            // compares against these items.
            cmbavSobreeeestado.addItem("", "-- Seleccione --", 0);
            cmbavSobreeeestado.addItem("AS", "Aceptado", 0);
            cmbavSobreeeestado.addItem("BS", "Rechazado", 0);
            if ( cmbavSobreeeestado.ItemCount > 0 )
            {
               // The checked value is also sent in the Ajax response, so the client shows the same
               // selection.
               AV17SobreEEEstado = cmbavSobreeeestado.getValidValue(AV17SobreEEEstado);
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17SobreEEEstado", AV17SobreEEEstado);
            }
            cmbavSobreeeenviado.Name = "vSOBREEEENVIADO";
            cmbavSobreeeenviado.WebTags = "";
            cmbavSobreeeenviado.addItem("3", "Todos", 0);
            cmbavSobreeeenviado.addItem("1", "Si", 0);
            cmbavSobreeeenviado.addItem("0", "No", 0);
            if ( cmbavSobreeeenviado.ItemCount > 0 )
            {
               // Numeric filters go through text. For example, 3 is formatted as "   3" at width
               // 4, trimmed to "3", checked against the items and parsed back to 3.
               AV18SobreEEEnviado = (short)(NumberUtil.Val( cmbavSobreeeenviado.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV18SobreEEEnviado), 4, 0))), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18SobreEEEnviado", StringUtil.LTrimStr( (decimal)(AV18SobreEEEnviado), 4, 0));
            }
            cmbavSobreeeexterno.Name = "vSOBREEEEXTERNO";
            cmbavSobreeeexterno.WebTags = "";
            cmbavSobreeeexterno.addItem("3", "Todos", 0);
            cmbavSobreeeexterno.addItem("1", "Si", 0);
            cmbavSobreeeexterno.addItem("0", "No", 0);
            if ( cmbavSobreeeexterno.ItemCount > 0 )
            {
               // Some filters format with width 1 and send Str text back, while others use width 4
               // and LTrimStr. For the listed values 3, 1 and 0, both forms give one digit.
               AV22SobreEEExterno = (short)(NumberUtil.Val( cmbavSobreeeexterno.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV22SobreEEExterno), 1, 0))), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV22SobreEEExterno", StringUtil.Str( (decimal)(AV22SobreEEExterno), 1, 0));
            }
            cmbavSobreeeacksobrerecgen.Name = "vSOBREEEACKSOBRERECGEN";
            cmbavSobreeeacksobrerecgen.WebTags = "";
            cmbavSobreeeacksobrerecgen.addItem("3", "Todos", 0);
            cmbavSobreeeacksobrerecgen.addItem("1", "Si", 0);
            cmbavSobreeeacksobrerecgen.addItem("0", "No", 0);
            if ( cmbavSobreeeacksobrerecgen.ItemCount > 0 )
            {
               AV24SobreEEACKSobreRecGen = (short)(NumberUtil.Val( cmbavSobreeeacksobrerecgen.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV24SobreEEACKSobreRecGen), 4, 0))), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV24SobreEEACKSobreRecGen", StringUtil.LTrimStr( (decimal)(AV24SobreEEACKSobreRecGen), 4, 0));
            }
            cmbavSobreeeacksobreenviado.Name = "vSOBREEEACKSOBREENVIADO";
            cmbavSobreeeacksobreenviado.WebTags = "";
            cmbavSobreeeacksobreenviado.addItem("3", "Todos", 0);
            cmbavSobreeeacksobreenviado.addItem("1", "Si", 0);
            cmbavSobreeeacksobreenviado.addItem("0", "No", 0);
            if ( cmbavSobreeeacksobreenviado.ItemCount > 0 )
            {
               AV26SobreEEAckSobreEnviado = (short)(NumberUtil.Val( cmbavSobreeeacksobreenviado.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV26SobreEEAckSobreEnviado), 1, 0))), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26SobreEEAckSobreEnviado", StringUtil.Str( (decimal)(AV26SobreEEAckSobreEnviado), 1, 0));
            }
            cmbavSobreeeackcferecgen.Name = "vSOBREEEACKCFERECGEN";
            cmbavSobreeeackcferecgen.WebTags = "";
            cmbavSobreeeackcferecgen.addItem("3", "Todos", 0);
            cmbavSobreeeackcferecgen.addItem("1", "Si", 0);
            cmbavSobreeeackcferecgen.addItem("0", "No", 0);
            if ( cmbavSobreeeackcferecgen.ItemCount > 0 )
            {
               AV23SobreEEACKCFERecGen = (short)(NumberUtil.Val( cmbavSobreeeackcferecgen.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV23SobreEEACKCFERecGen), 4, 0))), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV23SobreEEACKCFERecGen", StringUtil.LTrimStr( (decimal)(AV23SobreEEACKCFERecGen), 4, 0));
            }
            cmbavSobreeeackcfeenviado.Name = "vSOBREEEACKCFEENVIADO";
            cmbavSobreeeackcfeenviado.WebTags = "";
            cmbavSobreeeackcfeenviado.addItem("3", "Todos", 0);
            cmbavSobreeeackcfeenviado.addItem("1", "Si", 0);
            cmbavSobreeeackcfeenviado.addItem("0", "No", 0);
            if ( cmbavSobreeeackcfeenviado.ItemCount > 0 )
            {
               AV25SobreEEAckCfeEnviado = (short)(NumberUtil.Val( cmbavSobreeeackcfeenviado.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV25SobreEEAckCfeEnviado), 1, 0))), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25SobreEEAckCfeEnviado", StringUtil.Str( (decimal)(AV25SobreEEAckCfeEnviado), 1, 0));
            }
            // The row checkboxes and row state combo are named with the current sGXsfl_65_idx, so
            // their names follow whatever row suffix is set when this runs.
            GXCCtl = "vERROR_" + sGXsfl_65_idx ;
            chkavError.Name = GXCCtl;
            chkavError.WebTags = "";
            chkavError.Caption = "";
            // vERROR uses "false" as its checked value, while the other row checkboxes use "0".
            chkavError.CheckedValue = "false";
            GXCCtl = "SOBREEEENVIADO_" + sGXsfl_65_idx ;
            chkSobreEEEnviado.Name = GXCCtl;
            chkSobreEEEnviado.WebTags = "";
            chkSobreEEEnviado.Caption = "";
            chkSobreEEEnviado.CheckedValue = "0";
            GXCCtl = "SOBREEEESTADO_" + sGXsfl_65_idx ;
            cmbSobreEEEstado.Name = GXCCtl;
            cmbSobreEEEstado.WebTags = "";
            // The row combo starts with an empty item rather than the filter's "-- Seleccione --"
            // entry.
            cmbSobreEEEstado.addItem("", "", 0);
            cmbSobreEEEstado.addItem("AS", "Aceptado", 0);
            cmbSobreEEEstado.addItem("BS", "Rechazado", 0);
            if ( cmbSobreEEEstado.ItemCount > 0 )
            {
               // The row state value is checked against the row combo's items, and its n flag is
               // cleared.
               A241SobreEEEstado = cmbSobreEEEstado.getValidValue(A241SobreEEEstado);
               n241SobreEEEstado = false;
            }
            GXCCtl = "SOBREEEACKSOBRERECGEN_" + sGXsfl_65_idx ;
            chkSobreEEACKSobreRecGen.Name = GXCCtl;
            chkSobreEEACKSobreRecGen.WebTags = "";
            chkSobreEEACKSobreRecGen.Caption = "";
            chkSobreEEACKSobreRecGen.CheckedValue = "0";
            GXCCtl = "SOBREEEACKCFERECGEN_" + sGXsfl_65_idx ;
            chkSobreEEACKCFERecGen.Name = GXCCtl;
            chkSobreEEACKCFERecGen.WebTags = "";
            chkSobreEEACKCFERecGen.Caption = "";
            chkSobreEEACKCFERecGen.CheckedValue = "0";
            // Initial focus goes to the start-date filter only on full page requests, not on Ajax
            // calls.
            if ( ! context.isAjaxRequest( ) )
            {
               GX_FocusControl = edtavFechainicio_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
            }
            // Marking setup as done makes later calls on this instance skip the cookie and control
            // setup, so combo items are not added again.
            nDonePA = 1;
         }
      }

      /// <summary>
      /// Its body is empty, so each call to it from EVT3L2 does nothing as the code stands.
      /// </summary>
      protected void dynload_actions( )
      {
         /* End function dynload_actions */
      }
   }

}
