/*
               File: WWPBaseObjects.IsAuthorized
        Description: Is the signed-in user authorized to use a program
*/
using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs.wwpbase {
   public class isauthorized : GXProcedure
   {
      public isauthorized( GxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_GxObject ,
                           out bool aP1_IsAuthorized )
      {
         this.AV9GxObject = aP0_GxObject;
         executePrivate();
         aP1_IsAuthorized=this.AV8IsAuthorized;
      }

      void executePrivate( )
      {
         /* Authorized when the context has a company */
         new loadcontext(context ).execute( out  AV10Context) ;
         AV8IsAuthorized = (bool)(AV10Context.gxTpr_Empresaid!=0);
      }

      private string AV9GxObject ;
      private bool AV8IsAuthorized ;
      private SdtContext AV10Context ;
   }

}
