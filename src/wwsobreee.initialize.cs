/*
 * Prepares a work-with web page that shows a filterable grid of records. init_default_properties
 * binds each label, filter field, combo box, table and the grid to a fixed internal name, and
 * initialize_properties applies those names and then the default styling and state of the grid
 * columns and form. initialize gives every field a starting value and builds the data store
 * provider around the result buffers of three statements. cleanup flushes the output and releases
 * database resources when the page ends.
 */
using System;
using System.Data.SqlTypes;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Web.Security;
namespace GeneXus.Programs
{
	public partial class wwsobreee : GXDataArea, IRequiresSessionState
	{
		/// <summary>
		/// Each string assigned here is the identifier the page uses for that control, so changing
		/// one changes which rendered element the field refers to. Only the filter area, the
		/// tables, the form and the grid get names here; the grid column controls are only reset to
		/// "" in initialize.
		/// </summary>
		protected void init_default_properties( )
		{
			lblTitletext_Internalname = "TITLETEXT";
			lblFiltertextfechainicio_Internalname = "FILTERTEXTFECHAINICIO";
			edtavFechainicio_Internalname = "vFECHAINICIO";
			lblFiltertextfechafinal2_Internalname = "FILTERTEXTFECHAFINAL2";
			edtavFechafinal_Internalname = "vFECHAFINAL";
			lblFiltertextsobreeeestado_Internalname = "FILTERTEXTSOBREEEESTADO";
			cmbavSobreeeestado_Internalname = "vSOBREEEESTADO";
			imgImage1_Internalname = "IMAGE1";
			lblFiltertextsobreeeenviado2_Internalname = "FILTERTEXTSOBREEEENVIADO2";
			cmbavSobreeeenviado_Internalname = "vSOBREEEENVIADO";
			lblFiltertextsobreeeenviado_Internalname = "FILTERTEXTSOBREEEENVIADO";
			cmbavSobreeeexterno_Internalname = "vSOBREEEEXTERNO";
			lblFiltertextsobreeeenviado5_Internalname = "FILTERTEXTSOBREEEENVIADO5";
			cmbavSobreeeacksobrerecgen_Internalname = "vSOBREEEACKSOBRERECGEN";
			lblFiltertextsobreeeenviado6_Internalname = "FILTERTEXTSOBREEEENVIADO6";
			cmbavSobreeeacksobreenviado_Internalname = "vSOBREEEACKSOBREENVIADO";
			lblFiltertextsobreeeenviado3_Internalname = "FILTERTEXTSOBREEEENVIADO3";
			cmbavSobreeeackcferecgen_Internalname = "vSOBREEEACKCFERECGEN";
			lblFiltertextsobreeeenviado4_Internalname = "FILTERTEXTSOBREEEENVIADO4";
			cmbavSobreeeackcfeenviado_Internalname = "vSOBREEEACKCFEENVIADO";
			lblTableseparator_Internalname = "TABLESEPARATOR";
			tblTablesearch_Internalname = "TABLESEARCH";
			tblTable_Internalname = "TABLE";
			// Form has to exist before this line runs; it is created in initialize, not here.
			Form.Internalname = "FORM";
			subGrid_Internalname = "GRID";
		}

		/// <summary>
		/// Calls init_default_properties first so the internal names are in place before the click
		/// handlers, visibility, enabled flags and grid settings below are assigned.
		/// </summary>
		public override void initialize_properties( )
		{
			init_default_properties( ) ;
			cmbSobreEEEstado_Jsonclick = "";
			edtavEnviarsobre_Jsonclick = "";
			edtavEnviarsobre_Visible = -1;
			edtavEnviarsobre_Enabled = 1;
			edtSobreEECorreoDestinatario_Jsonclick = "";
			edtSobreEEIdReceptor_Jsonclick = "";
			edtSobreEEIdEmisor_Jsonclick = "";
			edtSobreEEXMLGenerado_Jsonclick = "";
			edtSobreEEFechaHora_Jsonclick = "";
			edtSobreEEFecha_Jsonclick = "";
			edtEmpresaId_Jsonclick = "";
			edtSobreEEId_Jsonclick = "";
			chkavError.Visible = 0;
			edtavDownloadackcfe_Jsonclick = "";
			edtavDownloadackcfe_Visible = -1;
			edtavDownloadackcfe_Enabled = 1;
			edtavDownloadacksobre_Jsonclick = "";
			edtavDownloadacksobre_Visible = -1;
			edtavDownloadacksobre_Enabled = 1;
			edtavDownload_Jsonclick = "";
			edtavDownload_Visible = -1;
			edtavDownload_Enabled = 1;
			edtavWarning_Jsonclick = "";
			edtavWarning_Visible = -1;
			edtavWarning_Enabled = 1;
			cmbavSobreeeackcfeenviado_Jsonclick = "";
			cmbavSobreeeackcferecgen_Jsonclick = "";
			cmbavSobreeeacksobreenviado_Jsonclick = "";
			cmbavSobreeeacksobrerecgen_Jsonclick = "";
			cmbavSobreeeexterno_Jsonclick = "";
			cmbavSobreeeenviado_Jsonclick = "";
			cmbavSobreeeestado_Jsonclick = "";
			edtavFechafinal_Jsonclick = "";
			edtavFechainicio_Jsonclick = "";
			subGrid_Allowcollapsing = 0;
			subGrid_Allowselection = 0;
			edtSobreEEFecha_Link = "";
			// initialize also sets chkavError.Enabled, to 0, at its end, so whichever of the two
			// methods runs later decides the final value.
			chkavError.Enabled = 1;
			// The grid's CSS class and back color style are fixed here. subGrid_Rows starts at 0.
			subGrid_Class = "Grid_WorkWith";
			subGrid_Backcolorstyle = 3;
			subGrid_Rows = 0;
			Form.Headerrawhtml = "";
			Form.Background = "";
			Form.Backcolor = 16777215;
			// Fixed caption of the page form.
			Form.Caption = "Work With Sobre Entre Empresas";
		}

		/// <summary>
		/// The order matters. Buffered output is written first, then cursors are closed, and the
		/// context's connections are closed last. Connections are closed only when IsMain is true;
		/// otherwise they are left open.
		/// </summary>
		public void cleanup( )
		{
			flushBuffer( ) ;
			CloseOpenCursors( ) ;
			if ( IsMain )
			{
				context.CloseConnections( ) ;
			}
		}

		/// <summary>
		/// The body is empty, so the call from cleanup closes no cursors through this method.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Every string field starts as "", every date as DateTime.MinValue, and the page objects
		/// (form, grid, row, column, message lists) are created new. No field the page reads is
		/// left at its default null value.
		/// </summary>
		public override void initialize( )
		{
			gxfirstwebparm = "";
			gxfirstwebparm_bkp = "";
			AV30enviarSobre = "";
			AV29DownloadACKSobre = "";
			AV28DownloadACKCfe = "";
			AV27download = "";
			sDynURL = "";
			FormProcess = "";
			AV15FechaInicio = DateTime.MinValue;
			AV16FechaFinal = DateTime.MinValue;
			AV17SobreEEEstado = "";
			AV34Pgmname = "";
			A249SobreEEEnvioError = "";
			GX_FocusControl = "";
			// A new form replaces any earlier one. The properties set on it by
			// initialize_properties apply only to the form that exists at that time.
			Form = new GXWebForm();
			sPrefix = "";
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			edtavWarning_Internalname = "";
			edtavDownload_Internalname = "";
			edtavDownloadacksobre_Internalname = "";
			edtavDownloadackcfe_Internalname = "";
			chkavError_Internalname = "";
			edtSobreEEId_Internalname = "";
			edtEmpresaId_Internalname = "";
			edtSobreEEFecha_Internalname = "";
			edtSobreEEFechaHora_Internalname = "";
			edtSobreEEXMLGenerado_Internalname = "";
			edtSobreEEIdEmisor_Internalname = "";
			edtSobreEEIdReceptor_Internalname = "";
			edtSobreEECorreoDestinatario_Internalname = "";
			chkSobreEEEnviado_Internalname = "";
			edtavEnviarsobre_Internalname = "";
			cmbSobreEEEstado_Internalname = "";
			chkSobreEEACKSobreRecGen_Internalname = "";
			chkSobreEEACKCFERecGen_Internalname = "";
			AV19warning = "";
			A237SobreEEFecha = DateTime.MinValue;
			A238SobreEEFechaHora = DateTime.MinValue;
			A196SobreEEXMLGenerado = "";
			A248SobreEECorreoDestinatario = "";
			A241SobreEEEstado = "";
			GXKey = "";
			GXCCtl = "";
			GridContainer = new GXWebGrid( context);
			scmdbuf = "";
			// The H003L2_ arrays are passed below as the buffers of the provider's first
			// statement. Each column has a one-element value array. A column that can be null also
			// has a matching n-prefixed bool array. The three short fields, EmpresaId and
			// SobreEEId have no n-prefixed array.
			H003L2_A361SobreEEACKCFEEnviado = new short[1] ;
			H003L2_A362SobreEEACKSobreEnviado = new short[1] ;
			H003L2_A360SobreEEExterno = new short[1] ;
			H003L2_A249SobreEEEnvioError = new string[] {""} ;
			H003L2_n249SobreEEEnvioError = new bool[] {false} ;
			H003L2_A243SobreEEACKCFERecGen = new short[1] ;
			H003L2_n243SobreEEACKCFERecGen = new bool[] {false} ;
			H003L2_A242SobreEEACKSobreRecGen = new short[1] ;
			H003L2_n242SobreEEACKSobreRecGen = new bool[] {false} ;
			H003L2_A241SobreEEEstado = new string[] {""} ;
			H003L2_n241SobreEEEstado = new bool[] {false} ;
			H003L2_A240SobreEEEnviado = new short[1] ;
			H003L2_n240SobreEEEnviado = new bool[] {false} ;
			H003L2_A248SobreEECorreoDestinatario = new string[] {""} ;
			H003L2_n248SobreEECorreoDestinatario = new bool[] {false} ;
			H003L2_A239SobreEEIdReceptor = new long[1] ;
			H003L2_n239SobreEEIdReceptor = new bool[] {false} ;
			H003L2_A309SobreEEIdEmisor = new long[1] ;
			H003L2_n309SobreEEIdEmisor = new bool[] {false} ;
			H003L2_A196SobreEEXMLGenerado = new string[] {""} ;
			H003L2_n196SobreEEXMLGenerado = new bool[] {false} ;
			H003L2_A238SobreEEFechaHora = new DateTime[] {DateTime.MinValue} ;
			H003L2_n238SobreEEFechaHora = new bool[] {false} ;
			H003L2_A237SobreEEFecha = new DateTime[] {DateTime.MinValue} ;
			H003L2_n237SobreEEFecha = new bool[] {false} ;
			H003L2_A1EmpresaId = new long[1] ;
			H003L2_A236SobreEEId = new long[1] ;
			// The H003L3_ arrays repeat the same columns in the same order for the second
			// statement, so both statements fill buffers of identical shape.
			H003L3_A361SobreEEACKCFEEnviado = new short[1] ;
			H003L3_A362SobreEEACKSobreEnviado = new short[1] ;
			H003L3_A360SobreEEExterno = new short[1] ;
			H003L3_A249SobreEEEnvioError = new string[] {""} ;
			H003L3_n249SobreEEEnvioError = new bool[] {false} ;
			H003L3_A243SobreEEACKCFERecGen = new short[1] ;
			H003L3_n243SobreEEACKCFERecGen = new bool[] {false} ;
			H003L3_A242SobreEEACKSobreRecGen = new short[1] ;
			H003L3_n242SobreEEACKSobreRecGen = new bool[] {false} ;
			H003L3_A241SobreEEEstado = new string[] {""} ;
			H003L3_n241SobreEEEstado = new bool[] {false} ;
			H003L3_A240SobreEEEnviado = new short[1] ;
			H003L3_n240SobreEEEnviado = new bool[] {false} ;
			H003L3_A248SobreEECorreoDestinatario = new string[] {""} ;
			H003L3_n248SobreEECorreoDestinatario = new bool[] {false} ;
			H003L3_A239SobreEEIdReceptor = new long[1] ;
			H003L3_n239SobreEEIdReceptor = new bool[] {false} ;
			H003L3_A309SobreEEIdEmisor = new long[1] ;
			H003L3_n309SobreEEIdEmisor = new bool[] {false} ;
			H003L3_A196SobreEEXMLGenerado = new string[] {""} ;
			H003L3_n196SobreEEXMLGenerado = new bool[] {false} ;
			H003L3_A238SobreEEFechaHora = new DateTime[] {DateTime.MinValue} ;
			H003L3_n238SobreEEFechaHora = new bool[] {false} ;
			H003L3_A237SobreEEFecha = new DateTime[] {DateTime.MinValue} ;
			H003L3_n237SobreEEFecha = new bool[] {false} ;
			H003L3_A1EmpresaId = new long[1] ;
			H003L3_A236SobreEEId = new long[1] ;
			// The third statement has a single int buffer, which holds the grid's record count.
			H003L4_AGRID_nRecordCount = new int[1] ;
			// The context is loaded as soon as the page initializes, by running loadcontext with
			// the current context.
			AV6Context = new loadcontext( context).executeUdp( );
			AV35Download_GXI = "";
			AV36Downloadackcfe_GXI = "";
			AV37Downloadacksobre_GXI = "";
			AV38Enviarsobre_GXI = "";
			AV39Warning_GXI = "";
			// The request, the grid state, the session, the filter value and the transaction
			// context are all created against the current context, so they share its request and
			// session.
			AV8HTTPRequest = new GxHttpRequest( context);
			AV9GridState = new SdtGridState( context);
			AV7Session = context.GetSession();
			AV10GridStateFilterValue = new SdtGridState_FilterValue( context);
			AV12TrnContext = new SdtTransactionContext( context);
			AV31errormsg = "";
			sStyleString = "";
			ClassString = "";
			StyleString = "";
			lblTitletext_Jsonclick = "";
			subGrid_Linesclass = "";
			GridColumn = new GXWebColumn();
			lblFiltertextfechainicio_Jsonclick = "";
			TempTags = "";
			lblFiltertextfechafinal2_Jsonclick = "";
			lblFiltertextsobreeeestado_Jsonclick = "";
			imgImage1_Jsonclick = "";
			lblFiltertextsobreeeenviado2_Jsonclick = "";
			lblFiltertextsobreeeenviado_Jsonclick = "";
			lblFiltertextsobreeeenviado5_Jsonclick = "";
			lblFiltertextsobreeeenviado6_Jsonclick = "";
			lblFiltertextsobreeeenviado3_Jsonclick = "";
			lblFiltertextsobreeeenviado4_Jsonclick = "";
			lblTableseparator_Jsonclick = "";
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			GridRow = new GXWebRow();
			ROClassString = "";
			// The provider's outer array is positional: the first inner array serves the first
			// statement in wwsobreee__default, the second serves the second, and the third serves
			// the third. Inside each inner array, the buffers must follow the order in which that
			// statement returns its columns. Swapping two entries would put values into the wrong
			// fields.
			pr_default = new DataStoreProvider(context, new wwsobreee__default(),
				new Object[][] {
					new Object[] {
					H003L2_A361SobreEEACKCFEEnviado, H003L2_A362SobreEEACKSobreEnviado, H003L2_A360SobreEEExterno, H003L2_A249SobreEEEnvioError, H003L2_n249SobreEEEnvioError, H003L2_A243SobreEEACKCFERecGen, H003L2_n243SobreEEACKCFERecGen, H003L2_A242SobreEEACKSobreRecGen, H003L2_n242SobreEEACKSobreRecGen, H003L2_A241SobreEEEstado,
					H003L2_n241SobreEEEstado, H003L2_A240SobreEEEnviado, H003L2_n240SobreEEEnviado, H003L2_A248SobreEECorreoDestinatario, H003L2_n248SobreEECorreoDestinatario, H003L2_A239SobreEEIdReceptor, H003L2_n239SobreEEIdReceptor, H003L2_A309SobreEEIdEmisor, H003L2_n309SobreEEIdEmisor, H003L2_A196SobreEEXMLGenerado,
					H003L2_n196SobreEEXMLGenerado, H003L2_A238SobreEEFechaHora, H003L2_n238SobreEEFechaHora, H003L2_A237SobreEEFecha, H003L2_n237SobreEEFecha, H003L2_A1EmpresaId, H003L2_A236SobreEEId
					}
					, new Object[] {
					H003L3_A361SobreEEACKCFEEnviado, H003L3_A362SobreEEACKSobreEnviado, H003L3_A360SobreEEExterno, H003L3_A249SobreEEEnvioError, H003L3_n249SobreEEEnvioError, H003L3_A243SobreEEACKCFERecGen, H003L3_n243SobreEEACKCFERecGen, H003L3_A242SobreEEACKSobreRecGen, H003L3_n242SobreEEACKSobreRecGen, H003L3_A241SobreEEEstado,
					H003L3_n241SobreEEEstado, H003L3_A240SobreEEEnviado, H003L3_n240SobreEEEnviado, H003L3_A248SobreEECorreoDestinatario, H003L3_n248SobreEECorreoDestinatario, H003L3_A239SobreEEIdReceptor, H003L3_n239SobreEEIdReceptor, H003L3_A309SobreEEIdEmisor, H003L3_n309SobreEEIdEmisor, H003L3_A196SobreEEXMLGenerado,
					H003L3_n196SobreEEXMLGenerado, H003L3_A238SobreEEFechaHora, H003L3_n238SobreEEFechaHora, H003L3_A237SobreEEFecha, H003L3_n237SobreEEFecha, H003L3_A1EmpresaId, H003L3_A236SobreEEId
					}
					, new Object[] {
					H003L4_AGRID_nRecordCount
					}
				}
			);
			// This replaces the "" assigned to AV34Pgmname earlier with the fixed program name.
			AV34Pgmname = "WWSobreEE";
			AV34Pgmname = "WWSobreEE";
			// Clears the context's error code so this page starts with no error set.
			context.Gx_err = 0;
			// The error check box is left disabled once initialization finishes.
			chkavError.Enabled = 0;
		}
	}
}
