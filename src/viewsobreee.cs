/*
               File: ViewSobreEE
        Description: Sobre Entre Empresas
*/
using System;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Programs.wwpbase;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Page that shows one envelope's fields as a two-column table, or a not-found label, after
   /// checking authorization and the session's company.
   /// </summary>
   public class viewsobreee : GXDataArea, IRequiresSessionState
   {
      public override void webExecute( )
      {
         // initialize must run first: it sets the program name that E113M2 checks, and it creates
         // the data store.
         initialize();
         AV7EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV8SobreEEId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV9TabCode = GetNextPar( );
         /* Execute user event: E113M2 */
         E113M2 ();
         // When E113M2 set a redirect target (the user is not authorized), the page is not
         // rendered at all.
         if ( GxWebStd.gx_redirect( context) )
         {
            context.Redirect( context.wjLoc) ;
         }
         else
         {
            WB3M0( ) ;
         }
         context.CloseConnections( ) ;
      }

      /// <summary>
      /// Start event. It checks authorization, loads the session context, reads the requested row
      /// into the buffers and sets AV12Found.
      /// </summary>
      protected void E113M2( )
      {
         /* Start Routine */
         new isauthorized(context ).execute(  AV10Pgmname, out  AV11IsAuthorized) ;
         if ( ! AV11IsAuthorized )
         {
            // The program name is URL-encoded into the redirect. The return then skips the query,
            // so no row is read for an unauthorized user.
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV10Pgmname));
            return;
         }
         new loadcontext(context ).execute( out  AV13Context) ;
         // The caption uses the requested id, so it appears even when no such envelope exists.
         Form.Caption = "Sobre " + StringUtil.LTrimStr( (decimal)(AV8SobreEEId), 18, 0);
         /* Using cursor H003M2 */
         pr_default.execute(0, new Object[] {AV7EmpresaId, AV8SobreEEId});
         // A row is shown only if it exists and belongs to the session's company. Asking for
         // company 2, envelope 1000 while the context holds company 1 gives false, and the page
         // shows "No existe el sobre 1000".
         AV12Found = (bool)((pr_default.getStatus(0)!=101)&&(AV7EmpresaId==AV13Context.gxTpr_Empresaid));
         // Closing drops the cursor's rows, but the H003M2 buffers keep the copied values, and
         // WB3M0 reads them after this point.
         pr_default.close(0);
      }

      protected void WB3M0( )
      {
         RenderHtmlOpenForm( ) ;
         if ( ! AV12Found )
         {
            GxWebStd.gx_label_ctrl( context, "NOTFOUND", "No existe el sobre " + StringUtil.LTrimStr( (decimal)(AV8SobreEEId), 18, 0), "", "", "", "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_ViewSobreEE.htm");
         }
         else
         {
            GxWebStd.gx_table_start( context, "TABLE", "TABLE", "", "ViewTable", 0, "", "", 0, 0, "", "", 0);
            // Each call writes one table row, so the order of these calls is the order shown on
            // the page.
            wb_field_3M2( "Id", StringUtil.LTrimStr( (decimal)(H003M2_A236SobreEEId[0]), 18, 0)) ;
            wb_field_3M2( "Empresa", StringUtil.LTrimStr( (decimal)(H003M2_A1EmpresaId[0]), 18, 0)) ;
            wb_field_3M2( "Fecha", context.localUtil.Format(H003M2_A237SobreEEFecha[0], "99/99/9999")) ;
            wb_field_3M2( "Fecha Hora", context.localUtil.Format(H003M2_A238SobreEEFechaHora[0], "99/99/9999 99:99:99")) ;
            wb_field_3M2( "XML", H003M2_A196SobreEEXMLGenerado[0]) ;
            wb_field_3M2( "Emisor", StringUtil.LTrimStr( (decimal)(H003M2_A309SobreEEIdEmisor[0]), 18, 0)) ;
            wb_field_3M2( "Receptor", StringUtil.LTrimStr( (decimal)(H003M2_A239SobreEEIdReceptor[0]), 18, 0)) ;
            wb_field_3M2( "Destinatario", H003M2_A248SobreEECorreoDestinatario[0]) ;
            // Only the value 1 shows Si. Zero or any other value shows No, and the same rule
            // applies to both ACK flags below.
            wb_field_3M2( "Enviado", (H003M2_A240SobreEEEnviado[0]==1 ? "Si" : "No")) ;
            // AS maps to Aceptado and BS to Rechazado. Any other state shows an empty value.
            wb_field_3M2( "Estado", (StringUtil.StrCmp(H003M2_A241SobreEEEstado[0], "AS")==0 ? "Aceptado" : (StringUtil.StrCmp(H003M2_A241SobreEEEstado[0], "BS")==0 ? "Rechazado" : ""))) ;
            wb_field_3M2( "ACK Sobre", (H003M2_A242SobreEEACKSobreRecGen[0]==1 ? "Si" : "No")) ;
            wb_field_3M2( "ACK CFE", (H003M2_A243SobreEEACKCFERecGen[0]==1 ? "Si" : "No")) ;
            wb_field_3M2( "Error de envío", H003M2_A249SobreEEEnvioError[0]) ;
            // Closes with raw HTML the table that gx_table_start opened.
            context.WriteHtmlText( "</table>") ;
         }
         RenderHtmlCloseForm( ) ;
      }

      /// <summary>
      /// Writes one row, caption cell then value cell. The caption uses the TextBlock class and the
      /// value uses ReadonlyAttribute.
      /// </summary>
      protected void wb_field_3M2( string sCaption ,
                                   string sValue )
      {
         context.WriteHtmlText( "<tr><td>") ;
         GxWebStd.gx_label_ctrl( context, "", sCaption, "", "", "", "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_ViewSobreEE.htm");
         context.WriteHtmlText( "</td><td>") ;
         GxWebStd.gx_label_ctrl( context, "", sValue, "", "", "", "", "", "ReadonlyAttribute", 0, "", 1, 1, 0, "HLP_ViewSobreEE.htm");
         context.WriteHtmlText( "</td></tr>") ;
      }

      public override void initialize( )
      {
         // This name is both what isauthorized is asked about and what is passed to
         // notauthorized.aspx.
         AV10Pgmname = "ViewSobreEE";
         // Each buffer holds one element with a default value. The order of these arrays in the
         // provider call must match getResults indexes 0 to 12.
         H003M2_A236SobreEEId = new long[1] ;
         H003M2_A1EmpresaId = new long[1] ;
         H003M2_A237SobreEEFecha = new DateTime[] {DateTime.MinValue} ;
         H003M2_A238SobreEEFechaHora = new DateTime[] {DateTime.MinValue} ;
         H003M2_A196SobreEEXMLGenerado = new string[] {""} ;
         H003M2_A309SobreEEIdEmisor = new long[1] ;
         H003M2_A239SobreEEIdReceptor = new long[1] ;
         H003M2_A248SobreEECorreoDestinatario = new string[] {""} ;
         H003M2_A240SobreEEEnviado = new short[1] ;
         H003M2_A241SobreEEEstado = new string[] {""} ;
         H003M2_A242SobreEEACKSobreRecGen = new short[1] ;
         H003M2_A243SobreEEACKCFERecGen = new short[1] ;
         H003M2_A249SobreEEEnvioError = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new viewsobreee__default(),
            new Object[][] {
                new Object[] {
               H003M2_A236SobreEEId, H003M2_A1EmpresaId, H003M2_A237SobreEEFecha, H003M2_A238SobreEEFechaHora, H003M2_A196SobreEEXMLGenerado, H003M2_A309SobreEEIdEmisor, H003M2_A239SobreEEIdReceptor, H003M2_A248SobreEECorreoDestinatario, H003M2_A240SobreEEEnviado, H003M2_A241SobreEEEstado,
               H003M2_A242SobreEEACKSobreRecGen, H003M2_A243SobreEEACKCFERecGen, H003M2_A249SobreEEEnvioError
               }
            }
         );
      }

      private long AV7EmpresaId ;
      private long AV8SobreEEId ;
      private string AV9TabCode ;
      private string AV10Pgmname ;
      private bool AV11IsAuthorized ;
      private bool AV12Found ;
      private SdtContext AV13Context ;
      private DataStoreProvider pr_default ;
      private long[] H003M2_A236SobreEEId ;
      private long[] H003M2_A1EmpresaId ;
      private DateTime[] H003M2_A237SobreEEFecha ;
      private DateTime[] H003M2_A238SobreEEFechaHora ;
      private string[] H003M2_A196SobreEEXMLGenerado ;
      private long[] H003M2_A309SobreEEIdEmisor ;
      private long[] H003M2_A239SobreEEIdReceptor ;
      private string[] H003M2_A248SobreEECorreoDestinatario ;
      private short[] H003M2_A240SobreEEEnviado ;
      private string[] H003M2_A241SobreEEEstado ;
      private short[] H003M2_A242SobreEEACKSobreRecGen ;
      private short[] H003M2_A243SobreEEACKCFERecGen ;
      private string[] H003M2_A249SobreEEEnvioError ;
   }

   public class viewsobreee__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         return new Cursor[] {
             new ForEachCursor("H003M2", "SELECT SobreEEId, EmpresaId, SobreEEFecha, SobreEEFechaHora, SobreEEXMLGenerado, SobreEEIdEmisor, SobreEEIdReceptor, SobreEECorreoDestinatario, SobreEEEnviado, SobreEEEstado, SobreEEACKSobreRecGen, SobreEEACKCFERecGen, SobreEEEnvioError FROM SobreEE WHERE EmpresaId = @AV7EmpresaId AND SobreEEId = @AV8SobreEEId", new string[] {"@AV7EmpresaId", "@AV8SobreEEId"})
         };
      }

      /// <summary>
      /// Buffer index i receives SELECT column i+1. Column 3 is read as a date and column 4 as a
      /// date-time, matching the formats WB3M0 applies.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((long[]) buf[0])[0] = rslt.getLong(1) ;
         ((long[]) buf[1])[0] = rslt.getLong(2) ;
         ((DateTime[]) buf[2])[0] = rslt.getGXDate(3) ;
         ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4) ;
         ((string[]) buf[4])[0] = rslt.getVarchar(5) ;
         ((long[]) buf[5])[0] = rslt.getLong(6) ;
         ((long[]) buf[6])[0] = rslt.getLong(7) ;
         ((string[]) buf[7])[0] = rslt.getVarchar(8) ;
         ((short[]) buf[8])[0] = rslt.getShort(9) ;
         ((string[]) buf[9])[0] = rslt.getVarchar(10) ;
         ((short[]) buf[10])[0] = rslt.getShort(11) ;
         ((short[]) buf[11])[0] = rslt.getShort(12) ;
         ((string[]) buf[12])[0] = rslt.getVarchar(13) ;
      }

   }

}
