/*
               File: PrcMarcarSobreEEParaEnviar
        Description: Mark an envelope as waiting to be sent
*/
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// Resets one SobreEE row, keyed by company and envelope id, by running the single UPDATE cursor
   /// from prcmarcarsobreeeparaenviar__default.
   /// </summary>
   public class prcmarcarsobreeeparaenviar : GXProcedure
   {
      public prcmarcarsobreeeparaenviar( GxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The envelope id is passed by ref, but executePrivate never changes it, so the caller gets
      /// back the same value.
      /// </summary>
      public void execute( long aP0_EmpresaId ,
                           ref long aP1_SobreEEId )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9SobreEEId = aP1_SobreEEId;
         // A new provider is built on every call; cursor 0 is the UPDATE below.
         pr_default = new DataStoreProvider(context, new prcmarcarsobreeeparaenviar__default(), new Object[][] { new Object[] {} });
         executePrivate();
         aP1_SobreEEId=this.AV9SobreEEId;
      }

      /// <summary>
      /// Binds EmpresaId then SobreEEId to the two parameters and runs the UPDATE once, then closes
      /// the cursor.
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor P003M2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9SobreEEId});
         pr_default.close(0);
      }

      private long AV8EmpresaId ;
      private long AV9SobreEEId ;
      private DataStoreProvider pr_default ;
   }

   public class prcmarcarsobreeeparaenviar__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // Sets SobreEEEnviado to 0 and clears SobreEEEnvioError for the matching row; when no row
         // matches both ids, nothing changes and no error is raised.
         return new Cursor[] {
             new UpdateCursor("P003M2", "UPDATE SobreEE SET SobreEEEnviado = 0, SobreEEEnvioError = NULL WHERE EmpresaId = @AV8EmpresaId AND SobreEEId = @AV9SobreEEId", new string[] {"@AV8EmpresaId", "@AV9SobreEEId"})
         };
      }

   }

}
