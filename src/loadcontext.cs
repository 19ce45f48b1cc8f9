/*
               File: LoadContext
        Description: Load the session's context
               Note: the sign-in is not part of this program; when the session holds no context,
                     the signed-in company is the web.config setting EmpresaId.
*/
using System;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class loadcontext : GXProcedure
   {
      public loadcontext( GxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtContext aP0_Context )
      {
         this.AV8Context = new SdtContext( context) ;
         AV9Session = context.GetSession();
         executePrivate();
         aP0_Context=this.AV8Context;
      }

      public SdtContext executeUdp( )
      {
         execute(out aP0_Context);
         return aP0_Context ;
      }

      void executePrivate( )
      {
         if ( ! AV8Context.FromXml(AV9Session.Get("Context"), "") )
         {
            AV8Context.gxTpr_Empresaid = (long)(NumberUtil.Val( Config.GetValueOf( "EmpresaId"), "."));
         }
      }

      private GxWebSession AV9Session ;
      private SdtContext AV8Context ;
      private SdtContext aP0_Context ;
   }

   public class SdtContext : GxUserType
   {
      public SdtContext( GxContext context ) : base( context)
      {
      }

      public long gxTpr_Empresaid { get; set; }
   }

}
