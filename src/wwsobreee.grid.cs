/*
 * Lists the records of the "Grid" page by page. RF3L2 runs a filtered query, copies each fetched
 * row into the page's attribute fields and hands it to E133L2, then renders through WB3L0, while
 * gxnrGrid_newrow sends further rows through sendrow_652 and appends the grid's JavaScript. The
 * subgrid_* methods move the shared offset GRID_nFirstRecordOnPage, which RF3L2 reads to choose
 * its window of records, and the count-based ones rerun the same filter as an aggregate query.
 * Per-row controls are named with the four-digit row index sGXsfl_65_idx as a suffix, so every
 * name must be rebuilt whenever that index changes and before a row is sent. Filter values live in
 * the AV fields and are passed unchanged to all three cursors.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
namespace GeneXus.Programs {
   public partial class wwsobreee
   {
      /// <summary>
      /// Sends rows for indexes nGXsfl_65_idx through nRC_Grid, starting from the index and suffix
      /// the caller passes in, and then writes the grid container's JavaScript to the response. The
      /// caller must pass sGXsfl_65_idx already matching nGXsfl_65_idx, because the first row's
      /// control names are built from the string and not from the number.
      /// </summary>
      protected void gxnrGrid_newrow( short nRC_Grid ,
                                      short nGXsfl_65_idx ,
                                      string sGXsfl_65_idx ,
                                      string AV30enviarSobre ,
                                      string AV29DownloadACKSobre ,
                                      string AV28DownloadACKCfe ,
                                      string AV27download )
      {
         GxWebStd.set_html_headers( context, 0, "", "");
         // Names for the first row are set before the loop so that the first sendrow_652 call
         // addresses controls of the starting index, for example "vWARNING_0003" when the suffix
         // is "0003".
         edtavWarning_Internalname = "vWARNING_"+sGXsfl_65_idx ;
         edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_65_idx ;
         edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_65_idx ;
         edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_65_idx ;
         chkavError_Internalname = "vERROR_"+sGXsfl_65_idx ;
         edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_65_idx ;
         edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_65_idx ;
         edtSobreEEFecha_Internalname = "SOBREEEFECHA_"+sGXsfl_65_idx ;
         edtSobreEEFechaHora_Internalname = "SOBREEEFECHAHORA_"+sGXsfl_65_idx ;
         edtSobreEEXMLGenerado_Internalname = "SOBREEEXMLGENERADO_"+sGXsfl_65_idx ;
         edtSobreEEIdEmisor_Internalname = "SOBREEEIDEMISOR_"+sGXsfl_65_idx ;
         edtSobreEEIdReceptor_Internalname = "SOBREEEIDRECEPTOR_"+sGXsfl_65_idx ;
         edtSobreEECorreoDestinatario_Internalname = "SOBREEECORREODESTINATARIO_"+sGXsfl_65_idx ;
         chkSobreEEEnviado_Internalname = "SOBREEEENVIADO_"+sGXsfl_65_idx ;
         edtavEnviarsobre_Internalname = "vENVIARSOBRE_"+sGXsfl_65_idx ;
         cmbSobreEEEstado_Internalname = "SOBREEEESTADO_"+sGXsfl_65_idx ;
         chkSobreEEACKSobreRecGen_Internalname = "SOBREEEACKSOBRERECGEN_"+sGXsfl_65_idx ;
         chkSobreEEACKCFERecGen_Internalname = "SOBREEEACKCFERECGEN_"+sGXsfl_65_idx ;
         // If nGXsfl_65_idx already exceeds nRC_Grid on entry, no row is sent and only the
         // container script is written.
         while ( ( nGXsfl_65_idx <= nRC_Grid ) )
         {
            sendrow_652( ) ;
            // The index advances by one, except on the last page: there it wraps to 1 once the
            // next value would pass the records per page. Example with 10 per page and
            // subGrid_Islastpage 1: index 10 becomes 1 instead of 11.
            nGXsfl_65_idx = (short)(((subGrid_Islastpage==1)&&(nGXsfl_65_idx+1>subGrid_Recordsperpage( )) ? 1 : nGXsfl_65_idx+1));
            // Formats the index as a four-character, zero-padded suffix, so 7 becomes "0007".
            // Every control name below depends on it.
            sGXsfl_65_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_65_idx), 4, 0), 4, "0");
            // Names are rebuilt after every advance so that the next sendrow_652 call writes to
            // the controls of the new row, not the previous one.
            edtavWarning_Internalname = "vWARNING_"+sGXsfl_65_idx ;
            edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_65_idx ;
            edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_65_idx ;
            edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_65_idx ;
            chkavError_Internalname = "vERROR_"+sGXsfl_65_idx ;
            edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_65_idx ;
            edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_65_idx ;
            edtSobreEEFecha_Internalname = "SOBREEEFECHA_"+sGXsfl_65_idx ;
            edtSobreEEFechaHora_Internalname = "SOBREEEFECHAHORA_"+sGXsfl_65_idx ;
            edtSobreEEXMLGenerado_Internalname = "SOBREEEXMLGENERADO_"+sGXsfl_65_idx ;
            edtSobreEEIdEmisor_Internalname = "SOBREEEIDEMISOR_"+sGXsfl_65_idx ;
            edtSobreEEIdReceptor_Internalname = "SOBREEEIDRECEPTOR_"+sGXsfl_65_idx ;
            edtSobreEECorreoDestinatario_Internalname = "SOBREEECORREODESTINATARIO_"+sGXsfl_65_idx ;
            chkSobreEEEnviado_Internalname = "SOBREEEENVIADO_"+sGXsfl_65_idx ;
            edtavEnviarsobre_Internalname = "vENVIARSOBRE_"+sGXsfl_65_idx ;
            cmbSobreEEEstado_Internalname = "SOBREEEESTADO_"+sGXsfl_65_idx ;
            chkSobreEEACKSobreRecGen_Internalname = "SOBREEEACKSOBRERECGEN_"+sGXsfl_65_idx ;
            chkSobreEEACKCFERecGen_Internalname = "SOBREEEACKCFERECGEN_"+sGXsfl_65_idx ;
         }
         // Added only after the loop, so the script carries every row sent above.
         context.GX_webresponse.AddString(GridContainer.ToJavascriptSource());
         /* End function gxnrGrid_newrow */
      }

      /// <summary>
      /// Refreshing the grid is the same as running RF3L2.
      /// </summary>
      protected void Refresh( )
      {
         RF3L2( ) ;
      }

      /// <summary>
      /// Loads one page of records into the grid. It resets the row index to 1, runs the user event
      /// E113L2, then reads rows through cursor 0 and hands each one to E133L2. If a page past the
      /// first yields no row, it falls back to the first page once, using cursor 1. It ends by
      /// calling WB3L0. Nothing is queried when the event has set a redirect location or when
      /// nUserReturn is 1.
      /// </summary>
      protected void RF3L2( )
      {
         GridContainer.AddObjectProperty("GridName", "Grid");
         GridContainer.AddObjectProperty("CmpContext", "");
         GridContainer.AddObjectProperty("InMasterPage", "false");
         // With subGrid_Rows at 0 or below, this is -1, the value used to mean an unpaged grid.
         GridContainer.PageSize = subGrid_Recordsperpage( );
         // Marks the grid's start at 65, the same number that appears in the row-index names;
         // wbEnd is set to the same value before WB3L0.
         wbStart = 65;
         // Rows are always numbered from 1 on a refresh, so the first row gets suffix "0001".
         nGXsfl_65_idx = 1;
         sGXsfl_65_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_65_idx), 4, 0), 4, "0");
         edtavWarning_Internalname = "vWARNING_"+sGXsfl_65_idx ;
         edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_65_idx ;
         edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_65_idx ;
         edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_65_idx ;
         chkavError_Internalname = "vERROR_"+sGXsfl_65_idx ;
         edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_65_idx ;
         edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_65_idx ;
         edtSobreEEFecha_Internalname = "SOBREEEFECHA_"+sGXsfl_65_idx ;
         edtSobreEEFechaHora_Internalname = "SOBREEEFECHAHORA_"+sGXsfl_65_idx ;
         edtSobreEEXMLGenerado_Internalname = "SOBREEEXMLGENERADO_"+sGXsfl_65_idx ;
         edtSobreEEIdEmisor_Internalname = "SOBREEEIDEMISOR_"+sGXsfl_65_idx ;
         edtSobreEEIdReceptor_Internalname = "SOBREEEIDRECEPTOR_"+sGXsfl_65_idx ;
         edtSobreEECorreoDestinatario_Internalname = "SOBREEECORREODESTINATARIO_"+sGXsfl_65_idx ;
         chkSobreEEEnviado_Internalname = "SOBREEEENVIADO_"+sGXsfl_65_idx ;
         edtavEnviarsobre_Internalname = "vENVIARSOBRE_"+sGXsfl_65_idx ;
         cmbSobreEEEstado_Internalname = "SOBREEEESTADO_"+sGXsfl_65_idx ;
         chkSobreEEACKSobreRecGen_Internalname = "SOBREEEACKSOBRERECGEN_"+sGXsfl_65_idx ;
         chkSobreEEACKCFERecGen_Internalname = "SOBREEEACKCFERECGEN_"+sGXsfl_65_idx ;
         /* Execute user event: E113L2 */
         E113L2 ();
         // An empty wjLoc and an nUserReturn other than 1 mean that E113L2 neither redirected nor
         // ended the request; only then is the grid filled.
         if ( ( StringUtil.StrCmp(context.wjLoc, "") == 0 ) && ( context.nUserReturn != 1 ) )
         {
            // Names are rebuilt after the event so that they match whatever sGXsfl_65_idx holds at
            // this point.
            edtavWarning_Internalname = "vWARNING_"+sGXsfl_65_idx ;
            edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_65_idx ;
            edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_65_idx ;
            edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_65_idx ;
            chkavError_Internalname = "vERROR_"+sGXsfl_65_idx ;
            edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_65_idx ;
            edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_65_idx ;
            edtSobreEEFecha_Internalname = "SOBREEEFECHA_"+sGXsfl_65_idx ;
            edtSobreEEFechaHora_Internalname = "SOBREEEFECHAHORA_"+sGXsfl_65_idx ;
            edtSobreEEXMLGenerado_Internalname = "SOBREEEXMLGENERADO_"+sGXsfl_65_idx ;
            edtSobreEEIdEmisor_Internalname = "SOBREEEIDEMISOR_"+sGXsfl_65_idx ;
            edtSobreEEIdReceptor_Internalname = "SOBREEEIDRECEPTOR_"+sGXsfl_65_idx ;
            edtSobreEECorreoDestinatario_Internalname = "SOBREEECORREODESTINATARIO_"+sGXsfl_65_idx ;
            chkSobreEEEnviado_Internalname = "SOBREEEENVIADO_"+sGXsfl_65_idx ;
            edtavEnviarsobre_Internalname = "vENVIARSOBRE_"+sGXsfl_65_idx ;
            cmbSobreEEEstado_Internalname = "SOBREEEESTADO_"+sGXsfl_65_idx ;
            chkSobreEEACKSobreRecGen_Internalname = "SOBREEEACKSOBRERECGEN_"+sGXsfl_65_idx ;
            chkSobreEEACKCFERecGen_Internalname = "SOBREEEACKCFERECGEN_"+sGXsfl_65_idx ;
            // Hands the filter variables and the row attributes to the dynamic cursor 0. This is
            // done before execute on the same cursor number, and the same arrays are repeated for
            // cursors 1 and 2 so that all three apply one filter.
            pr_default.dynParam(0, new Object[]{ new Object[]{
                                                 AV15FechaInicio ,
                                                 AV16FechaFinal ,
                                                 AV17SobreEEEstado ,
                                                 AV18SobreEEEnviado ,
                                                 AV22SobreEEExterno ,
                                                 AV26SobreEEAckSobreEnviado ,
                                                 AV24SobreEEACKSobreRecGen ,
                                                 AV23SobreEEACKCFERecGen ,
                                                 AV25SobreEEAckCfeEnviado ,
                                                 A237SobreEEFecha ,
                                                 A241SobreEEEstado ,
                                                 A240SobreEEEnviado ,
                                                 A360SobreEEExterno ,
                                                 A362SobreEEACKSobreEnviado ,
                                                 A242SobreEEACKSobreRecGen ,
                                                 A243SobreEEACKCFERecGen ,
                                                 A361SobreEEACKCFEEnviado ,
                                                 AV21empresaID ,
                                                 A1EmpresaId } ,
                                                 new int[]{
                                                 8, 8, 7, 2, 2, 2, 2, 2, 2, 8, 10, 7, 10, 2, 10, 2, 2, 2, 10, 2, 10, 2, 4, 4
                                                 }
            });
            /* Using cursor H003L2 */
            pr_default.execute(0, new Object[] {AV21empresaID, AV15FechaInicio, AV16FechaFinal, AV17SobreEEEstado, AV18SobreEEEnviado, AV22SobreEEExterno, AV26SobreEEAckSobreEnviado, AV24SobreEEACKSobreRecGen, AV23SobreEEACKCFERecGen, AV25SobreEEAckCfeEnviado});
            // Resets the row index and the end-of-data flag before reading, so neither carries
            // over from an earlier pass.
            nGXsfl_65_idx = 1;
            GRID_nEOF = 0;
            // Status 101 is the end of the result set. Reading also stops once the window from
            // GRID_nFirstRecordOnPage through one page is filled, unless subGrid_Rows is 0, which
            // reads until the end. Example: first record 20 and 10 per page means reading while
            // the current record is below 30.
            while ( (pr_default.getStatus(0) != 101) && ( ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) || ( subGrid_Rows == 0 ) ) )
            {
               // Fetched columns arrive in the H003L2 buffers at element 0 and are copied into the
               // A fields, because E133L2 reads the current row from those fields.
               A361SobreEEACKCFEEnviado = H003L2_A361SobreEEACKCFEEnviado[0];
               // A few attributes are also sent to the client in the Ajax response, with numbers
               // formatted as one-digit strings.
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A361SobreEEACKCFEEnviado", StringUtil.Str( (decimal)(A361SobreEEACKCFEEnviado), 1, 0));
               A362SobreEEACKSobreEnviado = H003L2_A362SobreEEACKSobreEnviado[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A362SobreEEACKSobreEnviado", StringUtil.Str( (decimal)(A362SobreEEACKSobreEnviado), 1, 0));
               A360SobreEEExterno = H003L2_A360SobreEEExterno[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A360SobreEEExterno", StringUtil.Str( (decimal)(A360SobreEEExterno), 1, 0));
               A249SobreEEEnvioError = H003L2_A249SobreEEEnvioError[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A249SobreEEEnvioError", A249SobreEEEnvioError);
               // Each n field records whether its column was null, next to the value copied just
               // before it.
               n249SobreEEEnvioError = H003L2_n249SobreEEEnvioError[0];
               A243SobreEEACKCFERecGen = H003L2_A243SobreEEACKCFERecGen[0];
               n243SobreEEACKCFERecGen = H003L2_n243SobreEEACKCFERecGen[0];
               A242SobreEEACKSobreRecGen = H003L2_A242SobreEEACKSobreRecGen[0];
               n242SobreEEACKSobreRecGen = H003L2_n242SobreEEACKSobreRecGen[0];
               A241SobreEEEstado = H003L2_A241SobreEEEstado[0];
               n241SobreEEEstado = H003L2_n241SobreEEEstado[0];
               A240SobreEEEnviado = H003L2_A240SobreEEEnviado[0];
               n240SobreEEEnviado = H003L2_n240SobreEEEnviado[0];
               A248SobreEECorreoDestinatario = H003L2_A248SobreEECorreoDestinatario[0];
               n248SobreEECorreoDestinatario = H003L2_n248SobreEECorreoDestinatario[0];
               A239SobreEEIdReceptor = H003L2_A239SobreEEIdReceptor[0];
               n239SobreEEIdReceptor = H003L2_n239SobreEEIdReceptor[0];
               A309SobreEEIdEmisor = H003L2_A309SobreEEIdEmisor[0];
               n309SobreEEIdEmisor = H003L2_n309SobreEEIdEmisor[0];
               A196SobreEEXMLGenerado = H003L2_A196SobreEEXMLGenerado[0];
               n196SobreEEXMLGenerado = H003L2_n196SobreEEXMLGenerado[0];
               A238SobreEEFechaHora = H003L2_A238SobreEEFechaHora[0];
               n238SobreEEFechaHora = H003L2_n238SobreEEFechaHora[0];
               A237SobreEEFecha = H003L2_A237SobreEEFecha[0];
               n237SobreEEFecha = H003L2_n237SobreEEFecha[0];
               A1EmpresaId = H003L2_A1EmpresaId[0];
               A236SobreEEId = H003L2_A236SobreEEId[0];
               /* Execute user event: E133L2 */
               E133L2 ();
               // Advances the cursor only after E133L2 has used the current row; the buffers are
               // overwritten by the next read.
               pr_default.readNext(0);
            }
            // GRID_nEOF becomes 1 only when the data ran out, not when the page filled;
            // subgrid_nextpage checks it before moving forward.
            GRID_nEOF = (short)(((pr_default.getStatus(0) == 101) ? 1 : 0));
            // The cursor is closed on both exits from the loop, so cursor 0 is free for the next
            // refresh.
            pr_default.close(0);
            // Records were passed over, the row index never moved past 1, and no fallback has run
            // yet: the requested page came back empty. GRID_nGridOutOfScope is set to 1 below so
            // this retry happens at most once.
            if ( ( GRID_nCurrentRecord > 0 ) && ( GRID_nGridOutOfScope == 0 ) && ( nGXsfl_65_idx == 1 ) )
            {
               GRID_nCurrentRecord = 0;
               // Blocks a second fallback while this flag stays 1.
               GRID_nGridOutOfScope = 1;
               subgrid_firstpage( ) ;
               // Repeats the same filter on cursor 1 after the offset has been reset to 0, so the
               // first page is shown instead of an empty one.
               pr_default.dynParam(1, new Object[]{ new Object[]{
                                                    AV15FechaInicio ,
                                                    AV16FechaFinal ,
                                                    AV17SobreEEEstado ,
                                                    AV18SobreEEEnviado ,
                                                    AV22SobreEEExterno ,
                                                    AV26SobreEEAckSobreEnviado ,
                                                    AV24SobreEEACKSobreRecGen ,
                                                    AV23SobreEEACKCFERecGen ,
                                                    AV25SobreEEAckCfeEnviado ,
                                                    A237SobreEEFecha ,
                                                    A241SobreEEEstado ,
                                                    A240SobreEEEnviado ,
                                                    A360SobreEEExterno ,
                                                    A362SobreEEACKSobreEnviado ,
                                                    A242SobreEEACKSobreRecGen ,
                                                    A243SobreEEACKCFERecGen ,
                                                    A361SobreEEACKCFEEnviado ,
                                                    AV21empresaID ,
                                                    A1EmpresaId } ,
                                                    new int[]{
                                                    8, 8, 7, 2, 2, 2, 2, 2, 2, 8, 10, 7, 10, 2, 10, 2, 2, 2, 10, 2, 10, 2, 4, 4
                                                    }
               });
               /* Using cursor H003L3 */
               pr_default.execute(1, new Object[] {AV21empresaID, AV15FechaInicio, AV16FechaFinal, AV17SobreEEEstado, AV18SobreEEEnviado, AV22SobreEEExterno, AV26SobreEEAckSobreEnviado, AV24SobreEEACKSobreRecGen, AV23SobreEEACKCFERecGen, AV25SobreEEAckCfeEnviado});
               nGXsfl_65_idx = 1;
               GRID_nEOF = 0;
               // Same window test as the first pass, now starting from record 0.
               while ( (pr_default.getStatus(1) != 101) && ( ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) || ( subGrid_Rows == 0 ) ) )
               {
                  A361SobreEEACKCFEEnviado = H003L3_A361SobreEEACKCFEEnviado[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A361SobreEEACKCFEEnviado", StringUtil.Str( (decimal)(A361SobreEEACKCFEEnviado), 1, 0));
                  A362SobreEEACKSobreEnviado = H003L3_A362SobreEEACKSobreEnviado[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A362SobreEEACKSobreEnviado", StringUtil.Str( (decimal)(A362SobreEEACKSobreEnviado), 1, 0));
                  A360SobreEEExterno = H003L3_A360SobreEEExterno[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A360SobreEEExterno", StringUtil.Str( (decimal)(A360SobreEEExterno), 1, 0));
                  A249SobreEEEnvioError = H003L3_A249SobreEEEnvioError[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A249SobreEEEnvioError", A249SobreEEEnvioError);
                  n249SobreEEEnvioError = H003L3_n249SobreEEEnvioError[0];
                  A243SobreEEACKCFERecGen = H003L3_A243SobreEEACKCFERecGen[0];
                  n243SobreEEACKCFERecGen = H003L3_n243SobreEEACKCFERecGen[0];
                  A242SobreEEACKSobreRecGen = H003L3_A242SobreEEACKSobreRecGen[0];
                  n242SobreEEACKSobreRecGen = H003L3_n242SobreEEACKSobreRecGen[0];
                  A241SobreEEEstado = H003L3_A241SobreEEEstado[0];
                  n241SobreEEEstado = H003L3_n241SobreEEEstado[0];
                  A240SobreEEEnviado = H003L3_A240SobreEEEnviado[0];
                  n240SobreEEEnviado = H003L3_n240SobreEEEnviado[0];
                  A248SobreEECorreoDestinatario = H003L3_A248SobreEECorreoDestinatario[0];
                  n248SobreEECorreoDestinatario = H003L3_n248SobreEECorreoDestinatario[0];
                  A239SobreEEIdReceptor = H003L3_A239SobreEEIdReceptor[0];
                  n239SobreEEIdReceptor = H003L3_n239SobreEEIdReceptor[0];
                  A309SobreEEIdEmisor = H003L3_A309SobreEEIdEmisor[0];
                  n309SobreEEIdEmisor = H003L3_n309SobreEEIdEmisor[0];
                  A196SobreEEXMLGenerado = H003L3_A196SobreEEXMLGenerado[0];
                  n196SobreEEXMLGenerado = H003L3_n196SobreEEXMLGenerado[0];
                  A238SobreEEFechaHora = H003L3_A238SobreEEFechaHora[0];
                  n238SobreEEFechaHora = H003L3_n238SobreEEFechaHora[0];
                  A237SobreEEFecha = H003L3_A237SobreEEFecha[0];
                  n237SobreEEFecha = H003L3_n237SobreEEFecha[0];
                  A1EmpresaId = H003L3_A1EmpresaId[0];
                  A236SobreEEId = H003L3_A236SobreEEId[0];
                  /* Execute user event: E133L2 */
                  E133L2 ();
                  pr_default.readNext(1);
               }
               // End-of-data flag taken from cursor 1 after the fallback read.
               GRID_nEOF = (short)(((pr_default.getStatus(1) == 101) ? 1 : 0));
               pr_default.close(1);
            }
            // Closing marker matching wbStart; WB3L0 then renders the grid.
            wbEnd = 65;
            WB3L0( ) ;
         }
      }

      /// <summary>
      /// Page count as the ceiling of record count divided by records per page. Example: 25 records
      /// at 10 per page gives 2 plus 1 = 3, while 20 records give exactly 2. Each call runs the
      /// count query again.
      /// </summary>
      protected int subGrid_Pagecount( )
      {
         GRID_nRecordCount = subGrid_Recordcount( );
         // A zero remainder means the last page is full, so no extra page is added.
         if ( ((int)((GRID_nRecordCount) % (subGrid_Recordsperpage( )))) == 0 )
         {
            return (int)(NumberUtil.Int( (long)(GRID_nRecordCount/ (decimal)(subGrid_Recordsperpage( )))));
         }
         return (int)(NumberUtil.Int( (long)(GRID_nRecordCount/ (decimal)(subGrid_Recordsperpage( ))))+1) ;
      }

      /// <summary>
      /// Counts every record that matches the current filters with aggregate cursor 2, which takes
      /// the same parameters as the list cursors. The result is also stored in GRID_nRecordCount,
      /// the field the paging methods read.
      /// </summary>
      protected int subGrid_Recordcount( )
      {
         pr_default.dynParam(2, new Object[]{ new Object[]{
                                              AV15FechaInicio ,
                                              AV16FechaFinal ,
                                              AV17SobreEEEstado ,
                                              AV18SobreEEEnviado ,
                                              AV22SobreEEExterno ,
                                              AV26SobreEEAckSobreEnviado ,
                                              AV24SobreEEACKSobreRecGen ,
                                              AV23SobreEEACKCFERecGen ,
                                              AV25SobreEEAckCfeEnviado ,
                                              A237SobreEEFecha ,
                                              A241SobreEEEstado ,
                                              A240SobreEEEnviado ,
                                              A360SobreEEExterno ,
                                              A362SobreEEACKSobreEnviado ,
                                              A242SobreEEACKSobreRecGen ,
                                              A243SobreEEACKCFERecGen ,
                                              A361SobreEEACKCFEEnviado ,
                                              AV21empresaID ,
                                              A1EmpresaId } ,
                                              new int[]{
                                              8, 8, 7, 2, 2, 2, 2, 2, 2, 8, 10, 7, 10, 2, 10, 2, 2, 2, 10, 2, 10, 2, 4, 4
                                              }
         });
         /* Using cursor H003L4 */
         pr_default.execute(2, new Object[] {AV21empresaID, AV15FechaInicio, AV16FechaFinal, AV17SobreEEEstado, AV18SobreEEEnviado, AV22SobreEEExterno, AV26SobreEEAckSobreEnviado, AV24SobreEEACKSobreRecGen, AV23SobreEEACKCFERecGen, AV25SobreEEAckCfeEnviado});
         // The count comes back as one value at element 0 of the result buffer.
         GRID_nRecordCount = H003L4_AGRID_nRecordCount[0];
         pr_default.close(2);
         return GRID_nRecordCount ;
      }

      /// <summary>
      /// Page size used for every offset calculation; it is equal to subGrid_Rows when that is
      /// positive.
      /// </summary>
      protected int subGrid_Recordsperpage( )
      {
         if ( subGrid_Rows > 0 )
         {
            return subGrid_Rows*1 ;
         }
         else
         {
            // Zero or negative rows yield -1; RF3L2 treats subGrid_Rows equal to 0 as "read every
            // record".
            return -1 ;
         }
      }

      /// <summary>
      /// One-based page number from the offset. Example: first record 20 at 10 per page gives 2
      /// plus 1 = 3.
      /// </summary>
      protected int subGrid_Currentpage( )
      {
         return (int)(NumberUtil.Int( (long)(GRID_nFirstRecordOnPage/ (decimal)(subGrid_Recordsperpage( ))))+1) ;
      }

      /// <summary>
      /// Sets the offset to 0 and always returns 0; RF3L2's empty-page fallback uses it.
      /// </summary>
      protected short subgrid_firstpage( )
      {
         GRID_nFirstRecordOnPage = 0;
         return 0 ;
      }

      /// <summary>
      /// Moves the offset forward one page. It returns 0 when it moved and 2 when it stayed put.
      /// </summary>
      protected short subgrid_nextpage( )
      {
         GRID_nRecordCount = subGrid_Recordcount( );
         // Moves only if the total count fills at least one page and the last read did not reach
         // the end of the data. Example: offset 0, 10 per page, 25 records and GRID_nEOF 0 give
         // offset 10.
         if ( ( GRID_nRecordCount >= subGrid_Recordsperpage( ) ) && ( GRID_nEOF == 0 ) )
         {
            GRID_nFirstRecordOnPage = (int)(GRID_nFirstRecordOnPage+subGrid_Recordsperpage( ));
         }
         else
         {
            // Returning 2 leaves GRID_nFirstRecordOnPage unchanged.
            return 2 ;
         }
         return 0 ;
      }

      /// <summary>
      /// Moves the offset back one page, or returns 2 without change when already on the first
      /// page.
      /// </summary>
      protected short subgrid_previouspage( )
      {
         // Example at 10 per page: offset 10 goes to 0, while offset 5 returns 2 and stays at 5.
         if ( GRID_nFirstRecordOnPage >= subGrid_Recordsperpage( ) )
         {
            GRID_nFirstRecordOnPage = (int)(GRID_nFirstRecordOnPage-subGrid_Recordsperpage( ));
         }
         else
         {
            return 2 ;
         }
         return 0 ;
      }

      /// <summary>
      /// Sets the offset to the start of the last page, worked out from a fresh count, and always
      /// returns 0.
      /// </summary>
      protected short subgrid_lastpage( )
      {
         GRID_nRecordCount = subGrid_Recordcount( );
         // When every record fits on one page, the last page is the first and the offset becomes
         // 0.
         if ( GRID_nRecordCount > subGrid_Recordsperpage( ) )
         {
            if ( ((int)((GRID_nRecordCount) % (subGrid_Recordsperpage( )))) == 0 )
            {
               // A full last page starts one page before the end: 30 records at 10 per page give
               // offset 20.
               GRID_nFirstRecordOnPage = (int)(GRID_nRecordCount-subGrid_Recordsperpage( ));
            }
            else
            {
               // A partial last page starts at the count minus the remainder: 25 records at 10 per
               // page give 25 minus 5 = 20, showing records 21 to 25.
               GRID_nFirstRecordOnPage = (int)(GRID_nRecordCount-((int)((GRID_nRecordCount) % (subGrid_Recordsperpage( )))));
            }
         }
         else
         {
            GRID_nFirstRecordOnPage = 0;
         }
         return 0 ;
      }

      /// <summary>
      /// Sets the offset for a one-based page number and always returns 0; a page number of 0 or
      /// less means the first page.
      /// </summary>
      protected int subgrid_gotopage( int nPageNo )
      {
         if ( nPageNo > 0 )
         {
            // Example: page 3 at 10 per page gives offset 10 times 2 = 20.
            GRID_nFirstRecordOnPage = (int)(subGrid_Recordsperpage( )*(nPageNo-1));
         }
         else
         {
            GRID_nFirstRecordOnPage = 0;
         }
         return 0 ;
      }

   }

}
