// Stand-in for the GeneXus .NET runtime (GxClasses): string and number functions, the message list,
// the SDT and collection base types with their XML round trip, and Encrypt64/Decrypt64.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static int StrCmp(string a, string b) => String.CompareOrdinal(RTrim(a), RTrim(b));
      public static string LTrim(string s) => (s ?? "").TrimStart();
      public static string RTrim(string s) => (s ?? "").TrimEnd();
      public static string Trim(string s) => (s ?? "").Trim();
      public static int Len(string s) => (s ?? "").Length;
      public static string Left(string s, int n) => s.Substring(0, Math.Max(0, Math.Min(n, s.Length)));
      public static string Right(string s, int n) => s.Substring(s.Length - Math.Max(0, Math.Min(n, s.Length)));
      public static string PadL(string s, int length, string fill) => s.PadLeft(length, fill[0]);
      public static bool StrToBool(string s) => Trim(s).ToLowerInvariant() == "true" || Trim(s) == "1";
      public static string BoolToStr(bool b) => b ? "true" : "false";
      public static string LTrimStr(decimal value, int length, int decimals) => LTrim(Str(value, length, decimals));

      public static string Str(decimal value, int length, int decimals)
      {
         string s = Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
         return s.Length > length ? new string('*', length) : s.PadLeft(length);
      }
   }

   public static class NumberUtil
   {
      public static long Int(long value) => value;

      public static decimal Val(string s, string decimalPoint)
      {
         decimal v;
         string n = Regex.Match((s ?? "").Replace(decimalPoint, ".").Trim(), @"^[+-]?\d*(\.\d+)?").Value;
         return Decimal.TryParse(n, NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : 0;
      }
   }

   public static class GXDbFile
   {
      public static string PathToUrl(string path) => path;
   }

   public class msglist : List<string>
   {
      /// <summary>
      /// The type and control arguments are dropped here, so only the text is kept. The runtime
      /// keeps each message's type and the control it points to.
      /// </summary>
      public void addItem(string message, int type, string control) => Add(message);
   }

   // GeneXus collections are 1-based; Add(item, 0) appends.
   public class GXBaseCollection<T> : List<T>
   {
      public T Item(int index) => this[index - 1];

      public void Add(T item, int index)
      {
         if (index == 0) Add(item); else Insert(index - 1, item);
      }
   }

   // An SDT: its gxTpr_ properties go to and come from XML elements of the same name.
   public abstract class GxUserType
   {
      protected GxContext context;

      protected GxUserType(GxContext context)
      {
         this.context = context;
      }

      IEnumerable<PropertyInfo> Members() => GetType().GetProperties().Where(p => p.Name.StartsWith("gxTpr_"));

      /// <summary>
      /// includeHeader and includeState are ignored in this stub, so no XML declaration is written
      /// even when includeHeader is true. The runtime writes one in that case.
      /// </summary>
      public string ToXml(bool includeHeader, bool includeState, string name, string nameSpace) =>
         ToElement(XNamespace.Get(nameSpace) + name).ToString(SaveOptions.DisableFormatting);

      XElement ToElement(XName name)
      {
         XElement e = new XElement(name);
         foreach (PropertyInfo p in Members())
         {
            object v = p.GetValue(this);
            XName n = name.Namespace + p.Name.Substring(6);
            if (v is IList)
               e.Add(new XElement(n, ((IList)v).Cast<GxUserType>().Select(i => i.ToElement(name.Namespace + i.GetType().Name.Split('_').Last()))));
            else
               e.Add(new XElement(n, v is bool ? StringUtil.BoolToStr((bool)v) : Convert.ToString(v, CultureInfo.InvariantCulture)));
         }
         return e;
      }

      public bool FromXml(string xml, string name)
      {
         if (String.IsNullOrWhiteSpace(xml)) return false;
         FromElement(XElement.Parse(xml));
         return true;
      }

      void FromElement(XElement e)
      {
         foreach (PropertyInfo p in Members())
         {
            XElement c = e.Elements().FirstOrDefault(x => x.Name.LocalName == p.Name.Substring(6));
            if (c == null) continue;
            IList list = p.GetValue(this) as IList;
            if (list == null)
            {
               p.SetValue(this, Convert.ChangeType(c.Value, p.PropertyType, CultureInfo.InvariantCulture));
               continue;
            }
            list.Clear();
            foreach (XElement x in c.Elements())
            {
               GxUserType item = (GxUserType)Activator.CreateInstance(p.PropertyType.GetGenericArguments()[0], context);
               item.FromElement(x);
               list.Add(item);
            }
         }
      }
   }
}

namespace GeneXus.Encryption
{
   // AES with the 128-bit key given as 32 hex digits, Base64 out; a value that does not decrypt gives "".
   public static class Crypto
   {
      public static string GetServerKey() => GeneXus.Configuration.Config.GetValueOf("ServerKey");
      public static string GetEncryptionKey() => Guid.NewGuid().ToString("N");

      static Aes Cipher(string key)
      {
         Aes aes = Aes.Create();
         aes.Key = Enumerable.Range(0, 16).Select(i => Convert.ToByte(key.Substring(2 * i, 2), 16)).ToArray();
         aes.IV = new byte[16];
         return aes;
      }

      public static string Encrypt64(string value, string key)
      {
         using (Aes aes = Cipher(key))
         {
            byte[] plain = Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
         }
      }

      public static string Decrypt64(string value, string key)
      {
         try
         {
            using (Aes aes = Cipher(key))
            {
               byte[] cipher = Convert.FromBase64String(value);
               return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
            }
         }
         catch (FormatException) { return ""; }
         catch (CryptographicException) { return ""; }
      }
   }
}
