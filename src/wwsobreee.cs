/*
               File: WWSobreEE
        Description: Sobres Entre Empresas
               Note: the rest of the web panel: webExecute, the form, the grid's rows, the hidden
                     fields the next POST reads back, the fields and the cursors.
*/
using System;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class wwsobreee : GXDataArea, IRequiresSessionState
   {
      /// <summary>
      /// Handles one request: the controls are created and set up, then the first request parameter
      /// chooses between rendering one new grid row and running the full page; both paths end in
      /// cleanup.
      /// </summary>
      public override void webExecute( )
      {
         // Runs before initialize and initialize_properties, so the combobox and checkbox fields
         // are set before any later step uses them.
         createObjects();
         initialize();
         initialize_properties( ) ;
         // GetNextPar hands out request parameters in sequence, so this call takes the first one
         // and each later call takes the one after it.
         gxfirstwebparm = GetNextPar( );
         // A gxajaxNewRow_Grid request renders only one row, and its parameters must arrive in
         // this order: row count, row index, four-digit row suffix, then the enviarSobre,
         // DownloadACKSobre, DownloadACKCfe and download image values.
         if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_Grid") == 0 )
         {
            // The numeric parameters are parsed with "." as the decimal separator and narrowed to
            // short.
            nRC_Grid = (short)(NumberUtil.Val( GetNextPar( ), "."));
            nGXsfl_65_idx = (short)(NumberUtil.Val( GetNextPar( ), "."));
            sGXsfl_65_idx = GetNextPar( );
            AV30enviarSobre = GetNextPar( );
            AV29DownloadACKSobre = GetNextPar( );
            AV28DownloadACKCfe = GetNextPar( );
            AV27download = GetNextPar( );
            // After this single row the method returns, so the full page phases below are skipped.
            gxnrGrid_newrow( nRC_Grid, nGXsfl_65_idx, sGXsfl_65_idx, AV30enviarSobre, AV29DownloadACKSobre, AV28DownloadACKCfe, AV27download) ;
            cleanup();
            return  ;
         }
         nGXWrapped = 1;
         // The page phases run in this fixed order, and the redirect check comes only after all
         // four.
         PA3L2( ) ;
         STRUP3L0( ) ;
         EVT3L2( ) ;
         WE3L2( ) ;
         // When a redirect was requested, the browser is sent to context.wjLoc; cleanup runs in
         // both cases.
         if ( GxWebStd.gx_redirect( context) )
         {
            context.Redirect( context.wjLoc) ;
         }
         cleanup();
      }

      /// <summary>
      /// Creates the filter comboboxes, the per-row Estado combobox and the checkboxes;
      /// wb_table2_8_3L2 and sendrow_652 read these objects, so they must exist before any
      /// rendering.
      /// </summary>
      protected void createObjects( )
      {
         cmbavSobreeeestado = new GXCombobox();
         cmbavSobreeeenviado = new GXCombobox();
         cmbavSobreeeexterno = new GXCombobox();
         cmbavSobreeeacksobrerecgen = new GXCombobox();
         cmbavSobreeeacksobreenviado = new GXCombobox();
         cmbavSobreeeackcferecgen = new GXCombobox();
         cmbavSobreeeackcfeenviado = new GXCombobox();
         cmbSobreEEEstado = new GXCombobox();
         chkavError = new GXCheckbox();
         chkSobreEEEnviado = new GXCheckbox();
         chkSobreEEACKSobreRecGen = new GXCheckbox();
         chkSobreEEACKCFERecGen = new GXCheckbox();
      }

      protected void WB3L0( )
      {
         // The form opened here is closed through RenderHtmlCloseForm, whose override below adds
         // the filter and paging hidden fields.
         RenderHtmlOpenForm( ) ;
         wb_table1_2_3L2( true) ;
      }

      /// <summary>
      /// Writes the search table with one row per filter. Each row is a label cell from
      /// wb_filterlabel_3L2 followed by an input cell, and a last row holds the Buscar button. When
      /// wbgen is false nothing is written, here or in wb_table2_8_3L2e.
      /// </summary>
      protected void wb_table2_8_3L2( bool wbgen )
      {
         if ( wbgen )
         {
            /* Table start */
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTablesearch_Internalname, tblTablesearch_Internalname, "", "TableSearch", 0, "", "", 0, 0, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            // Each filter is written as its label call and then its input. The label call also
            // closes the previous filter's row.
            wb_filterlabel_3L2( lblFiltertextfechainicio_Internalname, "Fecha Inicio", lblFiltertextfechainicio_Jsonclick) ;
            // Dates use the 99/99/9999 picture, the same one RenderHtmlCloseForm uses for the
            // hidden copies.
            GxWebStd.gx_single_line_edit( context, edtavFechainicio_Internalname, context.localUtil.Format(AV15FechaInicio, "99/99/9999"));
            wb_filterlabel_3L2( lblFiltertextfechafinal2_Internalname, "Fecha Final", lblFiltertextfechafinal2_Jsonclick) ;
            GxWebStd.gx_single_line_edit( context, edtavFechafinal_Internalname, context.localUtil.Format(AV16FechaFinal, "99/99/9999"));
            wb_filterlabel_3L2( lblFiltertextsobreeeestado_Internalname, "Estado", lblFiltertextsobreeeestado_Jsonclick) ;
            GxWebStd.gx_combobox_ctrl1( context, cmbavSobreeeestado, StringUtil.RTrim( AV17SobreEEEstado));
            wb_filterlabel_3L2( lblFiltertextsobreeeenviado2_Internalname, "Enviado", lblFiltertextsobreeeenviado2_Jsonclick) ;
            // The short flag filters become text with no decimals, so the value 3 is written as
            // "3"; in conditional_H003L2 a 3 adds no condition for that column.
            GxWebStd.gx_combobox_ctrl1( context, cmbavSobreeeenviado, StringUtil.LTrimStr( (decimal)(AV18SobreEEEnviado), 4, 0));
            wb_filterlabel_3L2( lblFiltertextsobreeeenviado_Internalname, "Externo", lblFiltertextsobreeeenviado_Jsonclick) ;
            GxWebStd.gx_combobox_ctrl1( context, cmbavSobreeeexterno, StringUtil.LTrimStr( (decimal)(AV22SobreEEExterno), 1, 0));
            wb_filterlabel_3L2( lblFiltertextsobreeeenviado5_Internalname, "ACK Sobre Generado", lblFiltertextsobreeeenviado5_Jsonclick) ;
            GxWebStd.gx_combobox_ctrl1( context, cmbavSobreeeacksobrerecgen, StringUtil.LTrimStr( (decimal)(AV24SobreEEACKSobreRecGen), 4, 0));
            wb_filterlabel_3L2( lblFiltertextsobreeeenviado6_Internalname, "ACK Sobre Enviado", lblFiltertextsobreeeenviado6_Jsonclick) ;
            GxWebStd.gx_combobox_ctrl1( context, cmbavSobreeeacksobreenviado, StringUtil.LTrimStr( (decimal)(AV26SobreEEAckSobreEnviado), 1, 0));
            wb_filterlabel_3L2( lblFiltertextsobreeeenviado3_Internalname, "ACK CFE Generado", lblFiltertextsobreeeenviado3_Jsonclick) ;
            GxWebStd.gx_combobox_ctrl1( context, cmbavSobreeeackcferecgen, StringUtil.LTrimStr( (decimal)(AV23SobreEEACKCFERecGen), 4, 0));
            wb_filterlabel_3L2( lblFiltertextsobreeeenviado4_Internalname, "ACK CFE Enviado", lblFiltertextsobreeeenviado4_Jsonclick) ;
            GxWebStd.gx_combobox_ctrl1( context, cmbavSobreeeackcfeenviado, StringUtil.LTrimStr( (decimal)(AV25SobreEEAckCfeEnviado), 1, 0));
            // Closes the last filter's input cell and row, then opens a row with an empty first
            // cell so the button sits in the input column.
            context.WriteHtmlText( "</td></tr><tr><td></td><td>") ;
            // The Buscar button fires the EENTER event.
            GxWebStd.gx_button_ctrl( context, "BTNENTER", "Buscar", "EENTER.", "");
            context.WriteHtmlText( "</td></tr></tbody></table>") ;
         }
         // Always called, but it writes only when wbgen is true.
         wb_table2_8_3L2e( wbgen) ;
      }

      /// <summary>
      /// Writes the markup around one filter label: it closes the previous row unless this is the
      /// first filter, then opens a row and a cell, writes the label, and opens the input cell.
      /// </summary>
      protected void wb_filterlabel_3L2( string sCtrlName ,
                                         string sCaption ,
                                         string sJsonclick )
      {
         // Only the Fecha Inicio label skips the closing tags, since no row is open before it; for
         // Fecha Final this writes </td></tr><tr><td>. The first filter written must stay the one
         // this test names.
         context.WriteHtmlText( (StringUtil.StrCmp(sCtrlName, lblFiltertextfechainicio_Internalname)==0 ? "" : "</td></tr>")+"<tr><td>") ;
         GxWebStd.gx_label_ctrl( context, sCtrlName, sCaption, "", "", sJsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWSobreEE.htm");
         context.WriteHtmlText( "</td><td>") ;
      }

      /// <summary>
      /// Finishes the search table's outer cell, then writes a separator row, the grid table and
      /// the paging buttons.
      /// </summary>
      protected void wb_table2_8_3L2e( bool wbgen )
      {
         if ( wbgen )
         {
            context.WriteHtmlText( "</td></tr><tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblTableseparator_Internalname, "", "", "", lblTableseparator_Jsonclick, "", "", "TableSeparator", 0, "", 1, 1, 0, "HLP_WWSobreEE.htm");
            context.WriteHtmlText( "</td></tr><tr><td>") ;
            /*  Grid Control  */
            context.WriteHtmlText( "<table id=\""+subGrid_Internalname+"\" class=\""+subGrid_Class+"\"><thead><tr><th></th><th></th><th></th><th></th><th hidden>Error</th><th>Id</th><th>Empresa</th><th>Fecha</th><th>Fecha Hora</th><th>XML</th><th>Emisor</th><th>Receptor</th><th>Destinatario</th><th>Enviado</th><th></th><th>Estado</th><th>ACK Sobre</th><th>ACK CFE</th></tr></thead><tbody>") ;
            // GridContainer holds the rows that sendrow_652 added, so the rows must be sent before
            // this call writes them out.
            context.WriteHtmlText( GridContainer.ToHtml( )+"</tbody></table>") ;
            // Each paging button sets the hidden GRIDPAGING field to FIRST, PREV, NEXT or LAST and
            // fires the same EGRIDPAGING event, so the direction travels in that field.
            GxWebStd.gx_button_ctrl( context, "GRIDPAGING_FIRST", "|<", "EGRIDPAGING.", "this.form.GRIDPAGING.value='FIRST'");
            GxWebStd.gx_button_ctrl( context, "GRIDPAGING_PREV", "<", "EGRIDPAGING.", "this.form.GRIDPAGING.value='PREV'");
            GxWebStd.gx_button_ctrl( context, "GRIDPAGING_NEXT", ">", "EGRIDPAGING.", "this.form.GRIDPAGING.value='NEXT'");
            GxWebStd.gx_button_ctrl( context, "GRIDPAGING_LAST", ">|", "EGRIDPAGING.", "this.form.GRIDPAGING.value='LAST'");
            // GRIDPAGING is written empty on every render; only a paging button's click gives it a
            // value.
            GxWebStd.gx_hidden_field( context, "GRIDPAGING", "");
            context.WriteHtmlText( "</td></tr></tbody></table>") ;
         }
      }

      /// <summary>
      /// Adds one grid row built from the current record's A fields and the row's image variables.
      /// It then advances the row index and renames the per-row controls for the next row.
      /// </summary>
      protected void sendrow_652( )
      {
         GridRow = new GXWebRow();
         GridRow.AddColumnProperties("bitmap", new Object[] {edtavWarning_Internalname, AV19warning, ""});
         // Click events end with the row suffix, for example EVDOWNLOAD.CLICK.0003 for row 3, so
         // each event carries the row it came from.
         GridRow.AddColumnProperties("bitmap", new Object[] {edtavDownload_Internalname, AV27download, "EVDOWNLOAD.CLICK."+sGXsfl_65_idx});
         GridRow.AddColumnProperties("bitmap", new Object[] {edtavDownloadacksobre_Internalname, AV29DownloadACKSobre, "EVDOWNLOADACKSOBRE.CLICK."+sGXsfl_65_idx});
         GridRow.AddColumnProperties("bitmap", new Object[] {edtavDownloadackcfe_Internalname, AV28DownloadACKCfe, "EVDOWNLOADACKCFE.CLICK."+sGXsfl_65_idx});
         // The Error checkbox gets its text from AV20error, and its checked value is "true",
         // unlike the "1" used by the data checkboxes.
         GridRow.AddColumnProperties("checkbox", new Object[] {chkavError_Internalname, StringUtil.BoolToStr( AV20error), "true", chkavError.Visible});
         // Ids are written as whole numbers of up to 18 digits with leading blanks trimmed.
         GridRow.AddColumnProperties("edit", new Object[] {edtSobreEEId_Internalname, StringUtil.LTrimStr( (decimal)(A236SobreEEId), 18, 0), ""});
         GridRow.AddColumnProperties("edit", new Object[] {edtEmpresaId_Internalname, StringUtil.LTrimStr( (decimal)(A1EmpresaId), 18, 0), ""});
         // Only the Fecha column carries a link, taken from edtSobreEEFecha_Link.
         GridRow.AddColumnProperties("edit", new Object[] {edtSobreEEFecha_Internalname, context.localUtil.Format(A237SobreEEFecha, "99/99/9999"), edtSobreEEFecha_Link});
         // Fecha Hora uses the date-and-time picture 99/99/9999 99:99:99, while Fecha shows only
         // the date.
         GridRow.AddColumnProperties("edit", new Object[] {edtSobreEEFechaHora_Internalname, context.localUtil.Format(A238SobreEEFechaHora, "99/99/9999 99:99:99"), ""});
         GridRow.AddColumnProperties("edit", new Object[] {edtSobreEEXMLGenerado_Internalname, A196SobreEEXMLGenerado, ""});
         GridRow.AddColumnProperties("edit", new Object[] {edtSobreEEIdEmisor_Internalname, StringUtil.LTrimStr( (decimal)(A309SobreEEIdEmisor), 18, 0), ""});
         GridRow.AddColumnProperties("edit", new Object[] {edtSobreEEIdReceptor_Internalname, StringUtil.LTrimStr( (decimal)(A239SobreEEIdReceptor), 18, 0), ""});
         GridRow.AddColumnProperties("edit", new Object[] {edtSobreEECorreoDestinatario_Internalname, A248SobreEECorreoDestinatario, ""});
         // Flag columns become one-character text through Str and count as checked when that text
         // is "1".
         GridRow.AddColumnProperties("checkbox", new Object[] {chkSobreEEEnviado_Internalname, StringUtil.Str( (decimal)(A240SobreEEEnviado), 1, 0), "1", chkSobreEEEnviado.Visible});
         // The send image fires the 'ENVIARSOBRE' user event with the row suffix appended.
         GridRow.AddColumnProperties("bitmap", new Object[] {edtavEnviarsobre_Internalname, AV30enviarSobre, "E'ENVIARSOBRE'."+sGXsfl_65_idx});
         // The Estado cell reuses the single cmbSobreEEEstado object on every row, with the row's
         // right-trimmed state as its value.
         GridRow.AddColumnProperties("combobox", new Object[] {cmbSobreEEEstado_Internalname, StringUtil.RTrim( A241SobreEEEstado), cmbSobreEEEstado});
         GridRow.AddColumnProperties("checkbox", new Object[] {chkSobreEEACKSobreRecGen_Internalname, StringUtil.Str( (decimal)(A242SobreEEACKSobreRecGen), 1, 0), "1", chkSobreEEACKSobreRecGen.Visible});
         GridRow.AddColumnProperties("checkbox", new Object[] {chkSobreEEACKCFERecGen_Internalname, StringUtil.Str( (decimal)(A243SobreEEACKCFERecGen), 1, 0), "1", chkSobreEEACKCFERecGen.Visible});
         GridContainer.AddRow(GridRow);
         // Advances the row index. On the last page it wraps to 1 once the next index would pass
         // the page size: with 10 rows per page on the last page, index 10 becomes 1, and on other
         // pages 10 becomes 11.
         nGXsfl_65_idx = (short)(((subGrid_Islastpage==1)&&(nGXsfl_65_idx+1>subGrid_Recordsperpage( )) ? 1 : nGXsfl_65_idx+1));
         // The suffix is the index left-padded with zeros to four characters, so 7 becomes "0007".
         sGXsfl_65_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_65_idx), 4, 0), 4, "0");
         // Renaming comes after the index moves, so the next row's controls get the new suffix.
         SubsflControlProps_652( ) ;
      }

      /// <summary>
      /// Sets each per-row control name to its column prefix plus the current four-digit suffix,
      /// for example SOBREEEID_0003. sendrow_652 takes its names from here, so both methods must
      /// cover the same controls.
      /// </summary>
      protected void SubsflControlProps_652( )
      {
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
      }

      /// <summary>
      /// Writes the filter values and the grid's paging state as hidden fields, then lets the base
      /// class finish the form.
      /// </summary>
      protected override void RenderHtmlCloseForm( )
      {
         // Each filter is written under a GXH_ name in the same text format that wb_table2_8_3L2
         // uses for the visible input.
         GxWebStd.gx_hidden_field( context, "GXH_vFECHAINICIO", context.localUtil.Format(AV15FechaInicio, "99/99/9999"));
         GxWebStd.gx_hidden_field( context, "GXH_vFECHAFINAL", context.localUtil.Format(AV16FechaFinal, "99/99/9999"));
         GxWebStd.gx_hidden_field( context, "GXH_vSOBREEEESTADO", StringUtil.RTrim( AV17SobreEEEstado));
         GxWebStd.gx_hidden_field( context, "GXH_vSOBREEEENVIADO", StringUtil.LTrimStr( (decimal)(AV18SobreEEEnviado), 4, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vSOBREEEEXTERNO", StringUtil.LTrimStr( (decimal)(AV22SobreEEExterno), 1, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vSOBREEEACKSOBRERECGEN", StringUtil.LTrimStr( (decimal)(AV24SobreEEACKSobreRecGen), 4, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vSOBREEEACKSOBREENVIADO", StringUtil.LTrimStr( (decimal)(AV26SobreEEAckSobreEnviado), 1, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vSOBREEEACKCFERECGEN", StringUtil.LTrimStr( (decimal)(AV23SobreEEACKCFERecGen), 4, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vSOBREEEACKCFEENVIADO", StringUtil.LTrimStr( (decimal)(AV25SobreEEAckCfeEnviado), 1, 0));
         // The index has already moved past the last row written, so one is subtracted: after five
         // rows starting at 1 the index is 6, and 5 is written.
         GxWebStd.gx_hidden_field( context, "nRC_Grid", StringUtil.LTrimStr( (decimal)(nGXsfl_65_idx-1), 4, 0));
         // Paging state follows: the first record on the page, the end-of-data flag and the number
         // of rows per page.
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrimStr( (decimal)(GRID_nFirstRecordOnPage), 15, 0));
         GxWebStd.gx_hidden_field( context, "GRID_nEOF", StringUtil.LTrimStr( (decimal)(GRID_nEOF), 1, 0));
         GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrimStr( (decimal)(subGrid_Rows), 4, 0));
         // Called last, so the hidden fields come before whatever the base class writes.
         base.RenderHtmlCloseForm( ) ;
      }

      /// <summary>
      /// Row count sent by the client in a gxajaxNewRow_Grid request.
      /// </summary>
      private short nRC_Grid ;
      /// <summary>
      /// Current grid row number, starting at 1; sGXsfl_65_idx holds the same number as four-digit
      /// text, and the two must change together.
      /// </summary>
      private short nGXsfl_65_idx=1 ;
      private short nDonePA ;
      private short nGXWrapped ;
      private short gxcookieaux ;
      private short wbStart ;
      private short wbEnd ;
      private short GRID_nEOF ;
      private short GRID_nGridOutOfScope ;
      private short subGrid_Rows ;
      private short subGrid_Islastpage ;
      private short subGrid_Backcolorstyle ;
      private short subGrid_Allowselection ;
      private short subGrid_Allowcollapsing ;
      /// <summary>
      /// Filter flags: in conditional_H003L2 the value 3 means no condition on the column, and any
      /// other value must equal the column.
      /// </summary>
      private short AV18SobreEEEnviado ;
      private short AV22SobreEEExterno ;
      private short AV24SobreEEACKSobreRecGen ;
      private short AV26SobreEEAckSobreEnviado ;
      private short AV23SobreEEACKCFERecGen ;
      private short AV25SobreEEAckCfeEnviado ;
      private short A240SobreEEEnviado ;
      private short A360SobreEEExterno ;
      private short A362SobreEEACKSobreEnviado ;
      private short A361SobreEEACKCFEEnviado ;
      private short A242SobreEEACKSobreRecGen ;
      private short A243SobreEEACKCFERecGen ;
      private int GRID_nFirstRecordOnPage ;
      private int GRID_nCurrentRecord ;
      private int GRID_nRecordCount ;
      private int AV11GridPageCount ;
      private int edtavWarning_Visible ;
      private int edtavWarning_Enabled ;
      private int edtavDownload_Visible ;
      private int edtavDownload_Enabled ;
      private int edtavDownloadacksobre_Visible ;
      private int edtavDownloadacksobre_Enabled ;
      private int edtavDownloadackcfe_Visible ;
      private int edtavDownloadackcfe_Enabled ;
      private int edtavEnviarsobre_Visible ;
      private int edtavEnviarsobre_Enabled ;
      private long AV21empresaID ;
      private long A1EmpresaId ;
      private long A236SobreEEId ;
      private long A309SobreEEIdEmisor ;
      private long A239SobreEEIdReceptor ;
      private string gxfirstwebparm ;
      private string gxfirstwebparm_bkp ;
      private string sGXsfl_65_idx="0001" ;
      private string sDynURL ;
      private string FormProcess ;
      private string sPrefix ;
      private string sEvt ;
      private string EvtGridId ;
      private string EvtRowId ;
      private string sEvtType ;
      private string GXKey ;
      private string GXCCtl ;
      private string GX_FocusControl ;
      private string scmdbuf ;
      private string sStyleString ;
      private string ClassString ;
      private string StyleString ;
      private string ROClassString ;
      private string TempTags ;
      private string subGrid_Class ;
      private string subGrid_Linesclass ;
      private string subGrid_Internalname ;
      private string AV34Pgmname ;
      /// <summary>
      /// State filter; a blank value means any state.
      /// </summary>
      private string AV17SobreEEEstado ;
      private string AV19warning ;
      private string AV27download ;
      private string AV28DownloadACKCfe ;
      private string AV29DownloadACKSobre ;
      private string AV30enviarSobre ;
      private string AV31errormsg ;
      private string AV35Download_GXI ;
      private string AV36Downloadackcfe_GXI ;
      private string AV37Downloadacksobre_GXI ;
      private string AV38Enviarsobre_GXI ;
      private string AV39Warning_GXI ;
      private string A196SobreEEXMLGenerado ;
      private string A241SobreEEEstado ;
      private string A248SobreEECorreoDestinatario ;
      private string A249SobreEEEnvioError ;
      private string edtSobreEEFecha_Link ;
      private string lblTitletext_Internalname ;
      private string lblTitletext_Jsonclick ;
      private string lblFiltertextfechainicio_Internalname ;
      private string lblFiltertextfechainicio_Jsonclick ;
      private string lblFiltertextfechafinal2_Internalname ;
      private string lblFiltertextfechafinal2_Jsonclick ;
      private string lblFiltertextsobreeeestado_Internalname ;
      private string lblFiltertextsobreeeestado_Jsonclick ;
      private string lblFiltertextsobreeeenviado2_Internalname ;
      private string lblFiltertextsobreeeenviado2_Jsonclick ;
      private string lblFiltertextsobreeeenviado_Internalname ;
      private string lblFiltertextsobreeeenviado_Jsonclick ;
      private string lblFiltertextsobreeeenviado5_Internalname ;
      private string lblFiltertextsobreeeenviado5_Jsonclick ;
      private string lblFiltertextsobreeeenviado6_Internalname ;
      private string lblFiltertextsobreeeenviado6_Jsonclick ;
      private string lblFiltertextsobreeeenviado3_Internalname ;
      private string lblFiltertextsobreeeenviado3_Jsonclick ;
      private string lblFiltertextsobreeeenviado4_Internalname ;
      private string lblFiltertextsobreeeenviado4_Jsonclick ;
      private string lblTableseparator_Internalname ;
      private string lblTableseparator_Jsonclick ;
      private string imgImage1_Internalname ;
      private string imgImage1_Jsonclick ;
      private string tblTablesearch_Internalname ;
      private string tblTable_Internalname ;
      private string edtavFechainicio_Internalname ;
      private string edtavFechainicio_Jsonclick ;
      private string edtavFechafinal_Internalname ;
      private string edtavFechafinal_Jsonclick ;
      private string cmbavSobreeeestado_Internalname ;
      private string cmbavSobreeeestado_Jsonclick ;
      private string cmbavSobreeeenviado_Internalname ;
      private string cmbavSobreeeenviado_Jsonclick ;
      private string cmbavSobreeeexterno_Internalname ;
      private string cmbavSobreeeexterno_Jsonclick ;
      private string cmbavSobreeeacksobrerecgen_Internalname ;
      private string cmbavSobreeeacksobrerecgen_Jsonclick ;
      private string cmbavSobreeeacksobreenviado_Internalname ;
      private string cmbavSobreeeacksobreenviado_Jsonclick ;
      private string cmbavSobreeeackcferecgen_Internalname ;
      private string cmbavSobreeeackcferecgen_Jsonclick ;
      private string cmbavSobreeeackcfeenviado_Internalname ;
      private string cmbavSobreeeackcfeenviado_Jsonclick ;
      private string edtavWarning_Internalname ;
      private string edtavWarning_Jsonclick ;
      private string edtavDownload_Internalname ;
      private string edtavDownload_Jsonclick ;
      private string edtavDownloadacksobre_Internalname ;
      private string edtavDownloadacksobre_Jsonclick ;
      private string edtavDownloadackcfe_Internalname ;
      private string edtavDownloadackcfe_Jsonclick ;
      private string chkavError_Internalname ;
      private string edtSobreEEId_Internalname ;
      private string edtSobreEEId_Jsonclick ;
      private string edtEmpresaId_Internalname ;
      private string edtEmpresaId_Jsonclick ;
      private string edtSobreEEFecha_Internalname ;
      private string edtSobreEEFecha_Jsonclick ;
      private string edtSobreEEFechaHora_Internalname ;
      private string edtSobreEEFechaHora_Jsonclick ;
      private string edtSobreEEXMLGenerado_Internalname ;
      private string edtSobreEEXMLGenerado_Jsonclick ;
      private string edtSobreEEIdEmisor_Internalname ;
      private string edtSobreEEIdEmisor_Jsonclick ;
      private string edtSobreEEIdReceptor_Internalname ;
      private string edtSobreEEIdReceptor_Jsonclick ;
      private string edtSobreEECorreoDestinatario_Internalname ;
      private string edtSobreEECorreoDestinatario_Jsonclick ;
      private string chkSobreEEEnviado_Internalname ;
      private string edtavEnviarsobre_Internalname ;
      private string edtavEnviarsobre_Jsonclick ;
      private string cmbSobreEEEstado_Internalname ;
      private string cmbSobreEEEstado_Jsonclick ;
      private string chkSobreEEACKSobreRecGen_Internalname ;
      private string chkSobreEEACKCFERecGen_Internalname ;
      /// <summary>
      /// Date range filters; DateTime.MinValue leaves that end of the range open.
      /// </summary>
      private DateTime AV15FechaInicio ;
      private DateTime AV16FechaFinal ;
      private DateTime A237SobreEEFecha ;
      private DateTime A238SobreEEFechaHora ;
      private bool wbErr ;
      private bool Rfr0gs ;
      private bool returnInSub ;
      private bool AV5IsAuthorized ;
      private bool AV20error ;
      /// <summary>
      /// Null flags for the A fields with the same number, copied from the wasNull results in
      /// getResults.
      /// </summary>
      private bool n196SobreEEXMLGenerado ;
      private bool n237SobreEEFecha ;
      private bool n238SobreEEFechaHora ;
      private bool n239SobreEEIdReceptor ;
      private bool n240SobreEEEnviado ;
      private bool n241SobreEEEstado ;
      private bool n242SobreEEACKSobreRecGen ;
      private bool n243SobreEEACKCFERecGen ;
      private bool n248SobreEECorreoDestinatario ;
      private bool n249SobreEEEnvioError ;
      private bool n309SobreEEIdEmisor ;
      /// <summary>
      /// Collects the rows from sendrow_652 until wb_table2_8_3L2e writes them as HTML.
      /// </summary>
      private GXWebGrid GridContainer ;
      private GXWebRow GridRow ;
      private GXWebColumn GridColumn ;
      private GXCombobox cmbavSobreeeestado ;
      private GXCombobox cmbavSobreeeenviado ;
      private GXCombobox cmbavSobreeeexterno ;
      private GXCombobox cmbavSobreeeacksobrerecgen ;
      private GXCombobox cmbavSobreeeacksobreenviado ;
      private GXCombobox cmbavSobreeeackcferecgen ;
      private GXCombobox cmbavSobreeeackcfeenviado ;
      private GXCombobox cmbSobreEEEstado ;
      private GXCheckbox chkavError ;
      private GXCheckbox chkSobreEEEnviado ;
      private GXCheckbox chkSobreEEACKSobreRecGen ;
      private GXCheckbox chkSobreEEACKCFERecGen ;
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private DataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers that getResults fills for each fetched row of cursor H003L2, following
      /// the column order of the SELECT.
      /// </summary>
      private short[] H003L2_A361SobreEEACKCFEEnviado ;
      private short[] H003L2_A362SobreEEACKSobreEnviado ;
      private short[] H003L2_A360SobreEEExterno ;
      private string[] H003L2_A249SobreEEEnvioError ;
      private bool[] H003L2_n249SobreEEEnvioError ;
      private short[] H003L2_A243SobreEEACKCFERecGen ;
      private bool[] H003L2_n243SobreEEACKCFERecGen ;
      private short[] H003L2_A242SobreEEACKSobreRecGen ;
      private bool[] H003L2_n242SobreEEACKSobreRecGen ;
      private string[] H003L2_A241SobreEEEstado ;
      private bool[] H003L2_n241SobreEEEstado ;
      private short[] H003L2_A240SobreEEEnviado ;
      private bool[] H003L2_n240SobreEEEnviado ;
      private string[] H003L2_A248SobreEECorreoDestinatario ;
      private bool[] H003L2_n248SobreEECorreoDestinatario ;
      private long[] H003L2_A239SobreEEIdReceptor ;
      private bool[] H003L2_n239SobreEEIdReceptor ;
      private long[] H003L2_A309SobreEEIdEmisor ;
      private bool[] H003L2_n309SobreEEIdEmisor ;
      private string[] H003L2_A196SobreEEXMLGenerado ;
      private bool[] H003L2_n196SobreEEXMLGenerado ;
      private DateTime[] H003L2_A238SobreEEFechaHora ;
      private bool[] H003L2_n238SobreEEFechaHora ;
      private DateTime[] H003L2_A237SobreEEFecha ;
      private bool[] H003L2_n237SobreEEFecha ;
      private long[] H003L2_A1EmpresaId ;
      private long[] H003L2_A236SobreEEId ;
      /// <summary>
      /// The same set of buffers for cursor H003L3, which is given the same SQL text.
      /// </summary>
      private short[] H003L3_A361SobreEEACKCFEEnviado ;
      private short[] H003L3_A362SobreEEACKSobreEnviado ;
      private short[] H003L3_A360SobreEEExterno ;
      private string[] H003L3_A249SobreEEEnvioError ;
      private bool[] H003L3_n249SobreEEEnvioError ;
      private short[] H003L3_A243SobreEEACKCFERecGen ;
      private bool[] H003L3_n243SobreEEACKCFERecGen ;
      private short[] H003L3_A242SobreEEACKSobreRecGen ;
      private bool[] H003L3_n242SobreEEACKSobreRecGen ;
      private string[] H003L3_A241SobreEEEstado ;
      private bool[] H003L3_n241SobreEEEstado ;
      private short[] H003L3_A240SobreEEEnviado ;
      private bool[] H003L3_n240SobreEEEnviado ;
      private string[] H003L3_A248SobreEECorreoDestinatario ;
      private bool[] H003L3_n248SobreEECorreoDestinatario ;
      private long[] H003L3_A239SobreEEIdReceptor ;
      private bool[] H003L3_n239SobreEEIdReceptor ;
      private long[] H003L3_A309SobreEEIdEmisor ;
      private bool[] H003L3_n309SobreEEIdEmisor ;
      private string[] H003L3_A196SobreEEXMLGenerado ;
      private bool[] H003L3_n196SobreEEXMLGenerado ;
      private DateTime[] H003L3_A238SobreEEFechaHora ;
      private bool[] H003L3_n238SobreEEFechaHora ;
      private DateTime[] H003L3_A237SobreEEFecha ;
      private bool[] H003L3_n237SobreEEFecha ;
      private long[] H003L3_A1EmpresaId ;
      private long[] H003L3_A236SobreEEId ;
      /// <summary>
      /// Buffer for the COUNT(*) result of cursor H003L4.
      /// </summary>
      private int[] H003L4_AGRID_nRecordCount ;
      private GxHttpRequest AV8HTTPRequest ;
      private GxWebSession AV7Session ;
      private SdtContext AV6Context ;
      private SdtGridState AV9GridState ;
      private SdtGridState_FilterValue AV10GridStateFilterValue ;
      private SdtTransactionContext AV12TrnContext ;
   }

   /// <summary>
   /// Builds the grid's SQL for each call from the filter values and copies the fetched columns
   /// into typed buffers.
   /// </summary>
   public class wwsobreee__default : DataStoreHelperBase
   {
      protected string conditional_H003L2( string sSelectString ,
                                           DateTime AV15FechaInicio ,
                                           DateTime AV16FechaFinal ,
                                           string AV17SobreEEEstado ,
                                           short AV18SobreEEEnviado ,
                                           short AV22SobreEEExterno ,
                                           short AV26SobreEEAckSobreEnviado ,
                                           short AV24SobreEEACKSobreRecGen ,
                                           short AV23SobreEEACKCFERecGen ,
                                           short AV25SobreEEAckCfeEnviado )
      {
         string sWhereString = " WHERE (EmpresaId = @AV21empresaID)";
         // A date equal to DateTime.MinValue adds no bound, and the same holds for the end date.
         if ( ! (DateTime.MinValue==AV15FechaInicio) )
         {
            sWhereString = sWhereString + " and (SobreEEFecha >= @AV15FechaInicio)";
         }
         if ( ! (DateTime.MinValue==AV16FechaFinal) )
         {
            sWhereString = sWhereString + " and (SobreEEFecha <= @AV16FechaFinal)";
         }
         // Trailing blanks are trimmed before the test, so an all-blank state adds no condition.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17SobreEEEstado)) )
         {
            sWhereString = sWhereString + " and (SobreEEEstado = @AV17SobreEEEstado)";
         }
         // For each flag, 3 adds no condition; 0, 1 or any other value must match the column
         // exactly.
         if ( AV18SobreEEEnviado != 3 )
         {
            sWhereString = sWhereString + " and (SobreEEEnviado = @AV18SobreEEEnviado)";
         }
         if ( AV22SobreEEExterno != 3 )
         {
            sWhereString = sWhereString + " and (SobreEEExterno = @AV22SobreEEExterno)";
         }
         if ( AV26SobreEEAckSobreEnviado != 3 )
         {
            sWhereString = sWhereString + " and (SobreEEACKSobreEnviado = @AV26SobreEEAckSobreEnviado)";
         }
         if ( AV24SobreEEACKSobreRecGen != 3 )
         {
            sWhereString = sWhereString + " and (SobreEEACKSobreRecGen = @AV24SobreEEACKSobreRecGen)";
         }
         if ( AV23SobreEEACKCFERecGen != 3 )
         {
            sWhereString = sWhereString + " and (SobreEEACKCFERecGen = @AV23SobreEEACKCFERecGen)";
         }
         if ( AV25SobreEEAckCfeEnviado != 3 )
         {
            sWhereString = sWhereString + " and (SobreEEACKCFEEnviado = @AV25SobreEEAckCfeEnviado)";
         }
         // The conditions are joined with " and " after the company test, so the clause is valid
         // however many filters are set.
         return sSelectString + sWhereString ;
      }

      /// <summary>
      /// Chooses the SQL for a cursor: cursor 2 counts the matching rows, and the other cursors
      /// select sixteen columns.
      /// </summary>
      public override string getDynamicStatement( int cursor ,
                                                  GxContext context ,
                                                  Object [] dynConstraints )
      {
         // dynConstraints is read by position: 0 and 1 are the dates, 2 the state, 3
         // AV18SobreEEEnviado, 4 AV22SobreEEExterno, 5 AV26SobreEEAckSobreEnviado, 6
         // AV24SobreEEACKSobreRecGen, 7 AV23SobreEEACKCFERecGen and 8 AV25SobreEEAckCfeEnviado.
         // Callers must pass them in this order.
         string scmdbuf = conditional_H003L2( (cursor==2 ? "SELECT COUNT(*) FROM SobreEE" : "SELECT SobreEEACKCFEEnviado, SobreEEACKSobreEnviado, SobreEEExterno, SobreEEEnvioError, SobreEEACKCFERecGen, SobreEEACKSobreRecGen, SobreEEEstado, SobreEEEnviado, SobreEECorreoDestinatario, SobreEEIdReceptor, SobreEEIdEmisor, SobreEEXMLGenerado, SobreEEFechaHora, SobreEEFecha, EmpresaId, SobreEEId FROM SobreEE"), (DateTime)dynConstraints[0] , (DateTime)dynConstraints[1] , (string)dynConstraints[2] , (short)dynConstraints[3] , (short)dynConstraints[4] , (short)dynConstraints[5] , (short)dynConstraints[6] , (short)dynConstraints[7] , (short)dynConstraints[8] );
         // Only the row queries get ORDER BY EmpresaId, SobreEEId, so rows come out by company and
         // then by id; the count needs no order.
         return (cursor==2 ? scmdbuf : scmdbuf + " ORDER BY EmpresaId, SobreEEId") ;
      }

      public override Cursor[] getCursors( )
      {
         // All three cursors share this parameter list, which names every parameter even when the
         // built WHERE leaves some out.
         string[] prmH003L2 = new string[] {"@AV21empresaID", "@AV15FechaInicio", "@AV16FechaFinal", "@AV17SobreEEEstado", "@AV18SobreEEEnviado", "@AV22SobreEEExterno", "@AV26SobreEEAckSobreEnviado", "@AV24SobreEEACKSobreRecGen", "@AV23SobreEEACKCFERecGen", "@AV25SobreEEAckCfeEnviado"};
         // Positions matter: 0 and 1 are the row queries H003L2 and H003L3, and 2 is the count
         // H003L4 that getDynamicStatement and getResults test for.
         return new Cursor[] {
             new ForEachCursor("H003L2", "", prmH003L2)
            ,new ForEachCursor("H003L3", "", prmH003L2)
            ,new ForEachCursor("H003L4", "", prmH003L2)
         };
      }

      /// <summary>
      /// Copies one fetched row into buf. For the row cursors, values go in column order and each
      /// nullable column is followed by its wasNull flag, so column 4, SobreEEEnvioError, lands in
      /// buf[3] with its flag in buf[4]. Columns 1 to 3, 15 and 16 have no flag.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         // The count cursor returns one int from column 1 and fills only buf[0].
         if ( cursor == 2 )
         {
            ((int[]) buf[0])[0] = rslt.getInt(1) ;
            return;
         }
         ((short[]) buf[0])[0] = rslt.getShort(1) ;
         ((short[]) buf[1])[0] = rslt.getShort(2) ;
         ((short[]) buf[2])[0] = rslt.getShort(3) ;
         ((string[]) buf[3])[0] = rslt.getVarchar(4) ;
         ((bool[]) buf[4])[0] = rslt.wasNull(4);
         ((short[]) buf[5])[0] = rslt.getShort(5) ;
         ((bool[]) buf[6])[0] = rslt.wasNull(5);
         ((short[]) buf[7])[0] = rslt.getShort(6) ;
         ((bool[]) buf[8])[0] = rslt.wasNull(6);
         ((string[]) buf[9])[0] = rslt.getVarchar(7) ;
         ((bool[]) buf[10])[0] = rslt.wasNull(7);
         ((short[]) buf[11])[0] = rslt.getShort(8) ;
         ((bool[]) buf[12])[0] = rslt.wasNull(8);
         ((string[]) buf[13])[0] = rslt.getVarchar(9) ;
         ((bool[]) buf[14])[0] = rslt.wasNull(9);
         ((long[]) buf[15])[0] = rslt.getLong(10) ;
         ((bool[]) buf[16])[0] = rslt.wasNull(10);
         ((long[]) buf[17])[0] = rslt.getLong(11) ;
         ((bool[]) buf[18])[0] = rslt.wasNull(11);
         ((string[]) buf[19])[0] = rslt.getVarchar(12) ;
         ((bool[]) buf[20])[0] = rslt.wasNull(12);
         ((DateTime[]) buf[21])[0] = rslt.getGXDateTime(13) ;
         ((bool[]) buf[22])[0] = rslt.wasNull(13);
         ((DateTime[]) buf[23])[0] = rslt.getGXDate(14) ;
         ((bool[]) buf[24])[0] = rslt.wasNull(14);
         ((long[]) buf[25])[0] = rslt.getLong(15) ;
         ((long[]) buf[26])[0] = rslt.getLong(16) ;
      }

   }

}
