// Stand-in for the GeneXus .NET runtime (GxClasses): the web controls. The grid is rendered as plain
// HTML rows whose values come back as hidden inputs; an image with an event is a button posting it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using GeneXus.Application;

namespace GeneXus.WebControls
{
   public class GXWebForm
   {
      public string Caption = "", Internalname = "", Headerrawhtml = "", Background = "";
      public int Backcolor;
   }

   public class GXWebColumn
   {
   }

   public class GXCheckbox
   {
      public string Name = "", WebTags = "", Caption = "", CheckedValue = "";
      public int Enabled = 1, Visible = 1;
   }

   public class GXCombobox
   {
      public string Name = "", WebTags = "", CurrentValue = "";
      List<string[]> items = new List<string[]>();

      public int ItemCount => items.Count;
      public void addItem(string value, string description, int index) => items.Add(new[] { value, description });
      public string getValidValue(string value) => items.Any(i => i[0] == value) ? value : items[0][0];
      public string getDescription(string value) => items.FirstOrDefault(i => i[0] == value.TrimEnd())?[1] ?? value;

      public string ToHtml(string value) =>
         "<select id=\"" + Name + "\" name=\"" + Name + "\">" + String.Concat(items.Select(i => "<option value=\"" +
            HttpUtility.HtmlAttributeEncode(i[0]) + "\"" + (i[0] == value.TrimEnd() ? " selected" : "") + ">" + HttpUtility.HtmlEncode(i[1]) + "</option>")) + "</select>";
   }

   public class GXWebGrid
   {
      Dictionary<string, object> properties = new Dictionary<string, object>();
      List<GXWebRow> rows = new List<GXWebRow>();

      public GXWebGrid(GxContext context) { }

      public int PageSize { set { properties["PageSize"] = value; } }
      public void AddObjectProperty(string name, object value) => properties[name] = value;
      public void AddRow(GXWebRow row) => rows.Add(row);
      public string ToHtml() => String.Concat(rows.Select(r => "<tr>" + r.Html + "</tr>"));

      public string ToJavascriptSource()
      {
         properties["Rows"] = rows.Select(r => r.Values).ToList();
         return new JavaScriptSerializer().Serialize(properties);
      }
   }

   // props: "edit" {name, value, link}; "bitmap" {name, url, event}; "checkbox" {name, value, checked value, visible};
   // "combobox" {name, value, GXCombobox}.
   public class GXWebRow
   {
      public Dictionary<string, string> Values = new Dictionary<string, string>();
      public StringBuilder Html = new StringBuilder();

      public void AddColumnProperties(string type, Object[] props)
      {
         string name = (string)props[0], value = (string)props[1], a = HttpUtility.HtmlAttributeEncode(value), shown;
         if (type == "bitmap")
            shown = (string)props[2] == "" ? "<img src=\"" + a + "\" alt=\"\">" :
               "<button type=\"submit\" name=\"_EventName\" value=\"" + HttpUtility.HtmlAttributeEncode((string)props[2]) + "\"><img src=\"" + a + "\" alt=\"\"></button>";
         else if (type == "checkbox")
            shown = "<input type=\"checkbox\" disabled" + (value == (string)props[2] ? " checked" : "") + ">";
         else if (type == "combobox")
            shown = HttpUtility.HtmlEncode(((GXCombobox)props[2]).getDescription(value));
         else
            shown = (string)props[2] == "" ? HttpUtility.HtmlEncode(value) :
               "<a href=\"" + HttpUtility.HtmlAttributeEncode((string)props[2]) + "\">" + HttpUtility.HtmlEncode(value) + "</a>";
         bool visible = type != "checkbox" || Convert.ToInt32(props[3]) != 0;
         Html.Append("<td" + (visible ? "" : " hidden") + ">" + shown + "<input type=\"hidden\" name=\"" + name + "\" value=\"" + a + "\"></td>");
         Values[name] = value;
      }
   }
}
