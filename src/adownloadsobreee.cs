/*
               File: ADownloadSobreEE
        Description: Download an envelope's XML; adownloadacksobreee and adownloadackcfesobreee
                     download its acknowledgements the same way, from their own column.
*/
using System;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// HTTP handler that returns one column of one SobreEE row as an XML attachment. The two
   /// subclasses change only the protected column and file-prefix fields, and executePrivate reads
   /// those fields.
   /// </summary>
   public class adownloadsobreee : GXHttpHandler, IRequiresSessionState
   {
      public override void webExecute( )
      {
         // GetNextPar consumes the positional parameters in order, so links to this handler must
         // pass the company id first and the envelope id second.
         AV8EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV9SobreEEId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         // This one-element array is the buffer the data store fills: getResults writes the row's
         // first column into index 0, and executePrivate reads it from there.
         P003O2_AXML = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new adownloadsobreee__default(), new Object[][] { new Object[] {P003O2_AXML} });
         executePrivate();
         context.CloseConnections( ) ;
      }

      void executePrivate( )
      {
         new loadcontext(context ).execute( out  AV10Context) ;
         // dynParam must run before execute. The cursor's own SQL is empty, so the statement comes
         // from getDynamicStatement, with sXMLColumn placed into the SELECT.
         pr_default.dynParam(0, new Object[]{ new Object[]{ sXMLColumn } });
         /* Using cursor P003O2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9SobreEEId});
         // Status 101 means no row was found. A row whose company differs from the session
         // context's company also gets 404, so the response is the same for a missing envelope and
         // for another company's envelope.
         if ( ( pr_default.getStatus(0) == 101 ) || ( AV8EmpresaId != AV10Context.gxTpr_Empresaid ) )
         {
            context.GX_webresponse.StatusCode = 404;
         }
         else
         {
            context.GX_webresponse.ContentType = "text/xml";
            // The file name is the prefix followed by the unpadded id. For example, id 42 served
            // through adownloadacksobreee gives ACKSobre_42.xml.
            context.GX_webresponse.AppendHeader( "Content-Disposition", "attachment; filename=" + sFilePrefix + StringUtil.LTrimStr( (decimal)(AV9SobreEEId), 18, 0) + ".xml");
            context.GX_webresponse.AddString( P003O2_AXML[0]);
         }
         pr_default.close(0);
      }

      /// <summary>
      /// The column name is put into the SQL text itself, not bound as a parameter. Only the fixed
      /// names set here and in the subclass constructors reach it.
      /// </summary>
      protected string sXMLColumn = "SobreEEXMLGenerado" ;
      protected string sFilePrefix = "Sobre_" ;
      private long AV8EmpresaId ;
      private long AV9SobreEEId ;
      private SdtContext AV10Context ;
      private DataStoreProvider pr_default ;
      private string[] P003O2_AXML ;
   }

   /// <summary>
   /// The constructor runs after the base field initializers, so its values replace the defaults
   /// before webExecute builds the statement.
   /// </summary>
   public class adownloadacksobreee : adownloadsobreee
   {
      public adownloadacksobreee( )
      {
         sXMLColumn = "SobreEEACKSobreXML";
         sFilePrefix = "ACKSobre_";
      }

   }

   public class adownloadackcfesobreee : adownloadsobreee
   {
      public adownloadackcfesobreee( )
      {
         sXMLColumn = "SobreEEACKCFEXML";
         sFilePrefix = "ACKCFE_";
      }

   }

   public class adownloadsobreee__default : DataStoreHelperBase
   {
      public override string getDynamicStatement( int cursor ,
                                                  GxContext context ,
                                                  Object [] dynConstraints )
      {
         // dynConstraints[0] is the column name passed through dynParam. For example,
         // SobreEEACKCFEXML gives "SELECT SobreEEACKCFEXML FROM SobreEE WHERE ...".
         return "SELECT " + (string)dynConstraints[0] + " FROM SobreEE WHERE EmpresaId = @AV8EmpresaId AND SobreEEId = @AV9SobreEEId" ;
      }

      public override Cursor[] getCursors( )
      {
         return new Cursor[] {
             new ForEachCursor("P003O2", "", new string[] {"@AV8EmpresaId", "@AV9SobreEEId"})
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getVarchar(1) ;
      }

   }

}
