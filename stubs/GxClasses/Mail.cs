// Stand-in for the GeneXus .NET runtime (GxClasses): the mail classes, sending with System.Net.Mail.
using System;
using System.Collections.Generic;
using System.Net.Mail;

namespace GeneXus.Mail
{
   public class GXMailRecipient
   {
      public string Name = "", Address = "";
   }

   public class GXMailMessage
   {
      public List<GXMailRecipient> To = new List<GXMailRecipient>();
      public List<string> Attachments = new List<string>();
      public string Subject = "", Text = "";
   }

   public class GXSMTPSession
   {
      public string Host = "";
      public int Port = 25;
      public GXMailRecipient Sender = new GXMailRecipient();
      public short ErrCode;
      public string ErrDescription = "";
      SmtpClient client;

      // Opens the session that Send uses; Send fails when it is not open.
      public short Login()
      {
         // Here Login only builds the client and returns 0. The GeneXus SMTP session's Login
         // connects to the server, so in this stub a bad host or port surfaces only when Send
         // fails.
         client = new SmtpClient(Host, Port);
         return ErrCode = 0;
      }

      public short Logout()
      {
         client?.Dispose();
         client = null;
         return 0;
      }

      public short Send(GXMailMessage message)
      {
         ErrCode = 0;
         ErrDescription = "";
         try
         {
            if (client == null) throw new InvalidOperationException("The SMTP session is not logged in");
            using (MailMessage mail = new MailMessage())
            {
               mail.From = new MailAddress(Sender.Address, Sender.Name);
               foreach (GXMailRecipient to in message.To) mail.To.Add(new MailAddress(to.Address, to.Name));
               mail.Subject = message.Subject;
               mail.Body = message.Text;
               foreach (string file in message.Attachments) mail.Attachments.Add(new Attachment(file));
               client.Send(mail);
            }
         }
         catch (Exception e)
         {
            ErrCode = 1;
            ErrDescription = e.GetBaseException().Message;
         }
         return ErrCode;
      }
   }
}
