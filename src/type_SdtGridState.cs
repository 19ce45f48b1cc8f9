/*
               File: type_SdtGridState
        Description: GridState and TransactionContext
*/
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Holds a grid's current page and its list of filter values.
   /// </summary>
   public class SdtGridState : GxUserType
   {
      public SdtGridState( GxContext context ) : base( context)
      {
         // The collection starts empty, so Filtervalues is never null on a new instance.
         gxTpr_Filtervalues = new GXBaseCollection<SdtGridState_FilterValue>( );
      }

      public short gxTpr_Currentpage { get; set; }

      public GXBaseCollection<SdtGridState_FilterValue> gxTpr_Filtervalues { get; set; }
   }

   /// <summary>
   /// One filter value, kept as text.
   /// </summary>
   public class SdtGridState_FilterValue : GxUserType
   {
      public SdtGridState_FilterValue( GxContext context ) : base( context)
      {
         // Starts as an empty string rather than null.
         gxTpr_Value = "";
      }

      public string gxTpr_Value { get; set; }
   }

   /// <summary>
   /// Describes the calling object and URL and the transaction name.
   /// </summary>
   public class SdtTransactionContext : GxUserType
   {
      public SdtTransactionContext( GxContext context ) : base( context)
      {
         // The three string properties start empty rather than null.
         gxTpr_Callerobject = "";
         gxTpr_Callerurl = "";
         gxTpr_Transactionname = "";
      }

      public string gxTpr_Callerobject { get; set; }

      /// <summary>
      /// A bool property with no initializer, so it starts false.
      /// </summary>
      public bool gxTpr_Callerondelete { get; set; }

      public string gxTpr_Callerurl { get; set; }

      public string gxTpr_Transactionname { get; set; }
   }

}
