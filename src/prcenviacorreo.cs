/*
               File: PrcEnviaCorreo
        Description: Mail every envelope in the company's outbox to its recipient, its XML attached
*/
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Mails each envelope listed in one company's outbox (BandejaSalida). On success it marks the
   /// envelope sent and removes it from the outbox. On failure it stores the error text on the
   /// envelope and leaves the outbox row in place, so a later run tries again.
   /// </summary>
   public class prcenviacorreo : GXProcedure
   {
      public prcenviacorreo( GxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The error flag comes out true if any envelope failed, and errormsg then holds a failure
      /// text. With no outbox rows, the outputs stay "" and false.
      /// </summary>
      public void execute( long aP0_EmpresaId ,
                           out string aP1_errormsg ,
                           out bool aP2_error )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9errormsg = "" ;
         this.AV10error = false ;
         // initialize must come before executePrivate, because it creates the SMTP session and the
         // data store whose buffer arrays the loop reads.
         initialize();
         executePrivate();
         aP1_errormsg=this.AV9errormsg;
         aP2_error=this.AV10error;
      }

      void executePrivate( )
      {
         // Host, port and sender come from the configuration. The port text is converted to a
         // number before it is assigned.
         AV11SMTPSession.Host = Config.GetValueOf( "SMTPHost");
         AV11SMTPSession.Port = (int)(NumberUtil.Val( Config.GetValueOf( "SMTPPort"), "."));
         AV11SMTPSession.Sender.Address = Config.GetValueOf( "SMTPSender");
         // One SMTP session serves every envelope in the loop. Logout closes it only after the
         // cursor is closed.
         AV11SMTPSession.Login();
         /* Using cursor P003P2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A236SobreEEId = P003P2_A236SobreEEId[0];
            A248SobreEECorreoDestinatario = P003P2_A248SobreEECorreoDestinatario[0];
            A196SobreEEXMLGenerado = P003P2_A196SobreEEXMLGenerado[0];
            // The failure text is set before the recipient check, so a blank or all-space
            // recipient counts as a failure with this message. Only a mailed envelope replaces it
            // with Send's ErrDescription.
            AV12SobreError = "El sobre no tiene destinatario";
            if ( ! String.IsNullOrEmpty(StringUtil.Trim( A248SobreEECorreoDestinatario)) )
            {
               AV13MailMessage = new GXMailMessage();
               AV13MailMessage.Subject = "Sobre " + StringUtil.LTrimStr( (decimal)(A236SobreEEId), 18, 0);
               AV13MailMessage.Text = "Se adjunta el sobre " + StringUtil.LTrimStr( (decimal)(A236SobreEEId), 18, 0) + ".";
               AV14MailRecipient = new GXMailRecipient();
               AV14MailRecipient.Address = StringUtil.Trim( A248SobreEECorreoDestinatario);
               AV13MailMessage.To.Add(AV14MailRecipient);
               // The XML is written to a temporary file because attachments are added by path. For
               // envelope 7 the file is Sobre_7.xml in the temp folder, and it is deleted right
               // after Send.
               AV15FilePath = Path.Combine( Path.GetTempPath( ), "Sobre_" + StringUtil.LTrimStr( (decimal)(A236SobreEEId), 18, 0) + ".xml");
               File.WriteAllText( AV15FilePath, A196SobreEEXMLGenerado);
               AV13MailMessage.Attachments.Add(AV15FilePath);
               AV11SMTPSession.Send(AV13MailMessage);
               File.Delete( AV15FilePath);
               AV12SobreError = AV11SMTPSession.ErrDescription;
            }
            // An empty error means success: cursor 1 sets SobreEEEnviado to 1 and clears the
            // stored error, and cursor 2 deletes the outbox row.
            if ( String.IsNullOrEmpty(AV12SobreError) )
            {
               /* Using cursor P003P3 */
               pr_default.execute(1, new Object[] {AV8EmpresaId, A236SobreEEId});
               /* Using cursor P003P4 */
               pr_default.execute(2, new Object[] {AV8EmpresaId, A236SobreEEId});
            }
            else
            {
               // The flag stays true once any envelope fails, but the message is overwritten. If
               // envelopes 3 and 5 both fail, errormsg holds envelope 5's text.
               AV10error = true;
               AV9errormsg = AV12SobreError;
               /* Using cursor P003P5 */
               pr_default.execute(3, new Object[] {AV12SobreError, AV8EmpresaId, A236SobreEEId});
            }
            // readNext loads the next row into the buffers, or sets status 101 after the last row,
            // which ends the loop.
            pr_default.readNext(0);
         }
         pr_default.close(0);
         AV11SMTPSession.Logout();
      }

      public void initialize( )
      {
         AV11SMTPSession = new GXSMTPSession();
         // Each one-element array receives one column of the current row. Their order matches the
         // SELECT list and getResults columns 1 to 3.
         P003P2_A236SobreEEId = new long[1] ;
         P003P2_A248SobreEECorreoDestinatario = new string[] {""} ;
         P003P2_A196SobreEEXMLGenerado = new string[] {""} ;
         // There is one buffer slot per cursor. Only the select returns columns, so the three
         // update cursors get empty slots.
         pr_default = new DataStoreProvider(context, new prcenviacorreo__default(),
            new Object[][] {
                new Object[] {
               P003P2_A236SobreEEId, P003P2_A248SobreEECorreoDestinatario, P003P2_A196SobreEEXMLGenerado
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long A236SobreEEId ;
      private string AV9errormsg ;
      private string AV12SobreError ;
      private string AV15FilePath ;
      private string A248SobreEECorreoDestinatario ;
      private string A196SobreEEXMLGenerado ;
      private bool AV10error ;
      private GXSMTPSession AV11SMTPSession ;
      private GXMailMessage AV13MailMessage ;
      private GXMailRecipient AV14MailRecipient ;
      private DataStoreProvider pr_default ;
      private long[] P003P2_A236SobreEEId ;
      private string[] P003P2_A248SobreEECorreoDestinatario ;
      private string[] P003P2_A196SobreEEXMLGenerado ;
   }

   public class prcenviacorreo__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // P003P4 reuses prmP003P3 because it binds the same two parameters in the same order.
         string[] prmP003P2 = new string[] {"@AV8EmpresaId"};
         string[] prmP003P3 = new string[] {"@AV8EmpresaId", "@A236SobreEEId"};
         string[] prmP003P5 = new string[] {"@AV12SobreError", "@AV8EmpresaId", "@A236SobreEEId"};
         return new Cursor[] {
             new ForEachCursor("P003P2", "SELECT T1.SobreEEId, T2.SobreEECorreoDestinatario, T2.SobreEEXMLGenerado FROM BandejaSalida T1 INNER JOIN SobreEE T2 ON T2.EmpresaId = T1.EmpresaId AND T2.SobreEEId = T1.SobreEEId WHERE T1.EmpresaId = @AV8EmpresaId ORDER BY T1.EmpresaId, T1.SobreEEId", prmP003P2)
            ,new UpdateCursor("P003P3", "UPDATE SobreEE SET SobreEEEnviado = 1, SobreEEEnvioError = NULL WHERE EmpresaId = @AV8EmpresaId AND SobreEEId = @A236SobreEEId", prmP003P3)
            ,new UpdateCursor("P003P4", "DELETE FROM BandejaSalida WHERE EmpresaId = @AV8EmpresaId AND SobreEEId = @A236SobreEEId", prmP003P3)
            ,new UpdateCursor("P003P5", "UPDATE SobreEE SET SobreEEEnvioError = @AV12SobreError WHERE EmpresaId = @AV8EmpresaId AND SobreEEId = @A236SobreEEId", prmP003P5)
         };
      }

      /// <summary>
      /// Only cursor 0 returns rows, so the cursor argument is not checked. Columns are 1-based and
      /// follow the SELECT order.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((long[]) buf[0])[0] = rslt.getLong(1) ;
         ((string[]) buf[1])[0] = rslt.getVarchar(2) ;
         ((string[]) buf[2])[0] = rslt.getVarchar(3) ;
      }

   }

}
