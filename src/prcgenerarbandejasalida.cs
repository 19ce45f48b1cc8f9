/*
               File: PrcGenerarBandejaSalida
        Description: Put an envelope in the company's outbox, once
*/
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// Adds one (EmpresaId, SobreEEId) row to BandejaSalida by running the single INSERT cursor that
   /// prcgenerarbandejasalida__default supplies.
   /// </summary>
   public class prcgenerarbandejasalida : GXProcedure
   {
      public prcgenerarbandejasalida( GxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           long aP1_SobreEEId )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9SobreEEId = aP1_SobreEEId;
         // A new provider is built on every call from the helper below, where cursor 0 is the
         // INSERT.
         pr_default = new DataStoreProvider(context, new prcgenerarbandejasalida__default(), new Object[][] { new Object[] {} });
         executePrivate();
      }

      /// <summary>
      /// Binds the two ids in the order of the cursor's parameter names, then closes cursor 0.
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor P003N2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9SobreEEId});
         pr_default.close(0);
      }

      private long AV8EmpresaId ;
      private long AV9SobreEEId ;
      private DataStoreProvider pr_default ;
   }

   public class prcgenerarbandejasalida__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // ON CONFLICT DO NOTHING makes the insert skip the row without an error when it would
         // break a unique constraint, so a repeated call for the same pair leaves the table as it
         // was.
         return new Cursor[] {
             new UpdateCursor("P003N2", "INSERT INTO BandejaSalida (EmpresaId, SobreEEId) VALUES (@AV8EmpresaId, @AV9SobreEEId) ON CONFLICT DO NOTHING", new string[] {"@AV8EmpresaId", "@AV9SobreEEId"})
         };
      }

   }

}
