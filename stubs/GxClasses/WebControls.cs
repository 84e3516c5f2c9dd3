// Stand-in for the GeneXus runtime (GxClasses): the HTML of the controls (GxWebStd, checkbox, combo box,
// user controls) and the request object, written from this project's callers. Plain HTML: each control
// has id = name = its internal name; gxclient.js finds buttons, user controls and state by the data-
// attributes written here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web;
using GeneXus.Application;
using GeneXus.WebControls;

namespace GeneXus.Utils
{
	public static class GxWebStd
	{
		internal static string Enc( string s )
		{
			return HttpUtility.HtmlEncode(s ?? "").Replace("'", "&#39;");
		}

		static string Attr( string name, string value )
		{
			return String.IsNullOrEmpty(value) ? "" : " " + name + "=\"" + Enc(value) + "\"";
		}

		static string Hidden( int visible )
		{
			return visible == 0 ? " style=\"display:none\"" : "";
		}

		// Kept until the object's SendState / SendWebComponentState writes it (as in GeneXus, a hidden
		// value may be set anywhere, also before the form starts); the last value of a name wins.
		public static void gx_hidden_field( IGxContext ctx, string name, string value )
		{
			((GxContext)ctx).RecordHidden(name ?? "", value ?? "");
		}

		internal static string HiddenInput( string name, string value )
		{
			return "<input type=\"hidden\" name=\"" + Enc(name) + "\" id=\"" + Enc(name) + "\" value=\"" + Enc(value) + "\"/>";
		}

		public static void gx_boolean_hidden_field( IGxContext ctx, string name, bool value )
		{
			gx_hidden_field(ctx, name, value ? "true" : "false");
		}

		public static void gx_div_start( IGxContext ctx, string id, int visible, int width, string widthUnit, int height, string heightUnit, string cls, string alignH, string alignV, string tags, string extra, string htmlTag )
		{
			string style = (width > 0 ? "width:" + width + widthUnit + ";" : "") + (height > 0 ? "height:" + height + heightUnit + ";" : "") + (visible == 0 ? "display:none;" : "");
			ctx.WriteHtmlText("<" + (String.IsNullOrEmpty(htmlTag) ? "div" : htmlTag) + Attr("id", id) + Attr("class", cls) + Attr("style", style) + (String.IsNullOrEmpty(tags) ? "" : " " + tags) + ">");
		}

		public static void gx_div_end( IGxContext ctx, string alignH, string alignV, string htmlTag )
		{
			ctx.WriteHtmlText("</" + (String.IsNullOrEmpty(htmlTag) ? "div" : htmlTag) + ">");
		}

		// The last argument is not a visibility: the generated code passes 0 for the table that holds the
		// confirm panel, which must show.
		public static void gx_table_start( IGxContext ctx, string id, string name, string extra, string cls, int border, string align, string valign, int cellpad, int cellspacing, string style, string rules, string tags, int last )
		{
			ctx.WriteHtmlText("<table" + Attr("id", id) + Attr("class", cls) + Attr("style", style) + (border > 0 ? " border=\"" + border + "\"" : "") + " cellpadding=\"" + cellpad + "\" cellspacing=\"" + cellspacing + "\"" + (String.IsNullOrEmpty(tags) ? "" : " " + tags) + ">");
		}

		// A text block.
		public static void gx_label_ctrl( IGxContext ctx, string id, string caption, string cls, int visible )
		{
			ctx.WriteHtmlText("<span" + Attr("id", id) + Attr("class", cls) + Hidden(visible) + ">" + Enc(caption) + "</span>");
		}

		// A field's label.
		public static void gx_label_element( IGxContext ctx, string forId, string caption, string cls, int visible )
		{
			ctx.WriteHtmlText("<label" + Attr("for", forId) + Attr("class", cls) + Hidden(visible) + ">" + Enc(caption) + "</label>");
		}

		public static void gx_single_line_edit( IGxContext ctx, string id, string value, string formattedValue, string cls, int visible, int enabled, string inputType, int length )
		{
			ctx.WriteHtmlText("<input type=\"" + Enc(String.IsNullOrEmpty(inputType) ? "text" : inputType) + "\" id=\"" + Enc(id) + "\" name=\"" + Enc(id) + "\" value=\"" + Enc(formattedValue ?? value) + "\"" + Attr("class", cls) + (length > 0 ? " maxlength=\"" + length + "\"" : "") + (enabled == 0 ? " readonly=\"readonly\"" : "") + Hidden(visible) + "/>");
		}

		public static void gx_checkbox_ctrl( IGxContext ctx, GXCheckbox chk, string id, string value, string caption, string cls, int visible, int enabled )
		{
			ctx.WriteHtmlText("<span" + Hidden(visible) + "><input type=\"checkbox\" id=\"" + Enc(id) + "\" name=\"" + Enc(id) + "\" value=\"true\"" + Attr("class", cls) + (StringUtil.StrToBool(value) ? " checked=\"checked\"" : "") + (enabled == 0 ? " disabled=\"disabled\"" : "") + "/>"
				+ "<label for=\"" + Enc(id) + "\">" + Enc(String.IsNullOrEmpty(caption) ? (chk != null ? chk.Caption : "") : caption) + "</label></span>");
		}

		public static void gx_combobox_ctrl1( IGxContext ctx, GXCombobox cmb, string id, string value, string cls, int visible, int enabled )
		{
			var sb = new StringBuilder("<select id=\"" + Enc(id) + "\" name=\"" + Enc(id) + "\"" + Attr("class", cls) + (enabled == 0 ? " disabled=\"disabled\"" : "") + Hidden(visible) + ">");
			foreach ( var item in cmb.Items )
				sb.Append("<option value=\"" + Enc(item.Key) + "\"" + (StringUtil.StrCmp(item.Key, value) == 0 ? " selected=\"selected\"" : "") + ">" + Enc(item.Value) + "</option>");
			ctx.WriteHtmlText(sb.Append("</select>").ToString());
		}

		// eventName as the generated code gives it ("E'DOVALIDARSOF'."): the button posts 'DOVALIDARSOF'.
		public static void gx_button_ctrl( IGxContext ctx, string id, string caption, string eventName, string cls, int visible, int enabled )
		{
			string evt = eventName ?? "";
			if ( evt.StartsWith("E", StringComparison.Ordinal) && evt.EndsWith(".", StringComparison.Ordinal) && evt.Length > 1 )
				evt = evt.Substring(1, evt.Length - 2);
			ctx.WriteHtmlText("<input type=\"button\" id=\"" + Enc(id) + "\" name=\"" + Enc(id) + "\" value=\"" + Enc(caption) + "\"" + Attr("class", cls) + Attr("data-gx-event", evt) + (enabled == 0 ? " disabled=\"disabled\"" : "") + Hidden(visible) + "/>");
		}

		// The message area: the messages so far; gxclient.js shows an event's messages in it.
		public static void gx_msg_list( IGxContext ctx, string prefix )
		{
			var sb = new StringBuilder("<div id=\"" + Enc(prefix + "gxErrorViewer") + "\" class=\"gx-messages\">");
			msglist l = ctx.GX_msglist;
			for ( int i = 1; i <= l.ItemCount; i++ )
				sb.Append("<div" + (l.getItem(i).Type == 1 ? " style=\"color:#b00\"" : "") + ">" + Enc(l.getItemText(i)) + "</div>");
			ctx.WriteHtmlText(sb.Append("</div>").ToString());
		}

		public static bool gx_redirect( IGxContext ctx )
		{
			return ctx.WillRedirect();
		}
	}

	public static class CSSHelper
	{
		public static string Prettify( string css ) { return css ?? ""; }
	}
}

namespace GeneXus.WebControls
{
	using GeneXus.Utils;

	public class GXCheckbox
	{
		public string Name = "", WebTags = "", Caption = "", CheckedValue = "";
		public int Enabled = 1;
	}

	public class GXCombobox
	{
		internal List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();
		string current = "";
		public string Name = "", WebTags = "", Description = "";
		public int Enabled = 1;

		public void addItem( string value, string description, int idx )
		{
			Items.RemoveAll(i => i.Key == value);
			var item = new KeyValuePair<string, string>(value ?? "", description ?? "");
			if ( idx <= 0 || idx > Items.Count )
				Items.Add(item);
			else
				Items.Insert(idx - 1, item);
		}

		public int ItemCount { get { return Items.Count; } }

		// Setting the value also sets Description to that item's text.
		public string CurrentValue
		{
			get { return current; }
			set
			{
				current = value ?? "";
				foreach ( var i in Items )
					if ( StringUtil.StrCmp(i.Key, current) == 0 )
						Description = i.Value;
			}
		}

		public string getValidValue( string value )
		{
			foreach ( var i in Items )
				if ( StringUtil.StrCmp(i.Key, value) == 0 )
					return value;
			return Items.Count > 0 ? Items[0].Key : "";
		}

		// {"v":[[value,description],...],"s":current}: the "Values" property gxclient.js rebuilds the list from.
		public string ToJavascriptSource( )
		{
			var v = new List<object>();
			foreach ( var i in Items )
				v.Add(new object[] { i.Key, i.Value });
			return GxJson.Serialize(new Dictionary<string, object> { { "v", v }, { "s", current } });
		}
	}

	// A user control: a container div with data-gx-uc="<type>", data-gx-name="<internal name>" and a
	// data-prop-<property> attribute per property; gxclient.js gives it its behaviour.
	public class GXUserControl
	{
		List<KeyValuePair<string, string>> props = new List<KeyValuePair<string, string>>();

		public void SetProperty( string name, object value )
		{
			string text;
			if ( value is bool )
				text = (bool)value ? "true" : "false";
			else if ( value is IGxJsonValue )
				text = GxJson.Serialize(((IGxJsonValue)value).ToJsonValue());
			else
				text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
			props.RemoveAll(p => p.Key == name);
			props.Add(new KeyValuePair<string, string>(name, text));
		}

		string Prop( string name )
		{
			return props.Find(p => p.Key == name).Value ?? "";
		}

		static string Caption( IGxContext ctx, string text )
		{
			text = ctx.GetMessage(text, "");
			return text.StartsWith("WWP_ConfirmText", StringComparison.Ordinal) ? text.Substring(15) : text;
		}

		public void Render( IGxContext ctx, string type, string internalName, string containerId )
		{
			var sb = new StringBuilder("<div id=\"" + GxWebStd.Enc(containerId) + "\" data-gx-uc=\"" + GxWebStd.Enc(type) + "\" data-gx-name=\"" + GxWebStd.Enc(internalName) + "\"");
			foreach ( var p in props )
				sb.Append(" data-prop-" + p.Key.ToLowerInvariant() + "=\"" + GxWebStd.Enc(p.Value) + "\"");
			switch ( type )
			{
				case "fileupload":
					string accept = "";
					if ( Prop("AcceptedFileTypes") == "custom" )
						foreach ( string ext in Prop("CustomFileTypes").Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries) )
							accept += (accept.Length > 0 ? "," : "") + "." + ext.TrimStart('.');
					sb.Append("><input type=\"file\"" + (Prop("MaxNumberOfFiles") == "1" ? "" : " multiple=\"multiple\"") + (accept.Length > 0 ? " accept=\"" + GxWebStd.Enc(accept) + "\"" : "") + "/> <span class=\"gx-upload-status\"></span>");
					break;
				case "dvelop.gxbootstrap.panel_al":
					sb.Append("><div class=\"gx-panel-title\" style=\"font-weight:bold\">" + GxWebStd.Enc(Prop("Title")) + "</div>");
					break;
				case "dvelop.gxbootstrap.confirmpanel":
					sb.Append(" style=\"display:none;border:1px solid #888;padding:8px\"><div style=\"font-weight:bold\">" + GxWebStd.Enc(Prop("Title")) + "</div><p>" + GxWebStd.Enc(Prop("ConfirmationText")) + "</p>"
						+ "<input type=\"button\" data-gx-confirm=\"Yes\" value=\"" + GxWebStd.Enc(Caption(ctx, Prop("YesButtonCaption"))) + "\"/> "
						+ "<input type=\"button\" data-gx-confirm=\"No\" value=\"" + GxWebStd.Enc(Caption(ctx, Prop("NoButtonCaption"))) + "\"/>");
					break;
				default:
					sb.Append(">");
					break;
			}
			ctx.WriteHtmlText(sb.Append("</div>").ToString());
		}
	}
}

namespace GeneXus.Http.Server
{
	public class GxHttpRequest
	{
		IGxContext context;

		public GxHttpRequest( IGxContext context ) { this.context = context; }

		public string ScriptName { get { return context.HttpContext != null ? context.HttpContext.Request.Path : ""; } }
		public string QueryString { get { return ((GxContext)context).RawQuery(); } }
	}
}
