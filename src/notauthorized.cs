/*
               File: NotAuthorized
        Description: Not authorized
*/
using System;
using GeneXus.Http;
namespace GeneXus.Programs {
   public class notauthorized : GXDataArea
   {
      public override void webExecute( )
      {
         // Reads the next request parameter as the program name; the page never checks it, and an
         // empty value leaves the message ending after "programa ".
         AV5GxObject = GetNextPar( );
         Form.Caption = "No autorizado";
         RenderHtmlOpenForm( ) ;
         // The label text is the fixed sentence followed directly by AV5GxObject.
         GxWebStd.gx_label_ctrl( context, "TEXTBLOCK", "No está autorizado a usar el programa " + AV5GxObject, "", "", "", "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_NotAuthorized.htm");
         RenderHtmlCloseForm( ) ;
      }

      private string AV5GxObject ;
   }

}
