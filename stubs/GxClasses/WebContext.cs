// Stand-in for the GeneXus runtime (GxClasses): the web members of the context, written from this
// project's callers (preregistrocorredor and the web objects that go with it). Everything a page writes
// goes to an in-memory buffer (GetOutput), which the handler sends at the end of the request; without an
// HttpContext (tests) the buffer is all there is, and the request's values come from SetRequest.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;
using System.Web;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		int wbHandled { get; set; }
		int wbGlbDoneStart { get; set; }
		int nUserReturn { get; set; }
		string wjLoc { get; set; }
		int wjLocDisableFrm { get; set; }
		HttpAjaxContext httpAjaxContext { get; }
		bool WillRedirect( );
		string GetRequestMethod( );
		bool isAjaxRequest( );
		bool isSpaRequest( );
		bool ExposeMetadata( );
		void WriteHtmlText( string text );
		void WriteHtmlTextNl( string text );
		void SendWebValue( string text );
		string GetCookie( string name );
		string SetCookie( string name, string value, string path, DateTime expires, string domain, int secure );
		void AddJavascriptSource( string src, string query, bool b1, bool b2 );
		void SetWrapped( bool wrapped );
		void DoAjaxRefreshCmp( string prefix );
		void PopUp( string url, Object[] returnParmNames );
		void setWebReturnParms( Object[] values );
		void setWebReturnParmsMetadata( Object[] names );
		void PushCurrentUrl( );
		bool IsLocalStorageSupported( );
		string GetOutput( );
		void ClearOutput( );
	}

	public partial class GxContext
	{
		StringBuilder output = new StringBuilder();
		Dictionary<string, string> cookiesSet = new Dictionary<string, string>();
		List<KeyValuePair<string, string>> hiddens = new List<KeyValuePair<string, string>>();
		internal NameValueCollection form;
		internal string query, method;
		HttpAjaxContext ajax;
		internal bool outputEnabled = true, jsOutputEnabled = true, clientScriptWritten;
		internal GxEventAnswer answer;                 // not null while an event is being answered
		internal Dictionary<string, string> componentObjects = new Dictionary<string, string>();   // prefix -> object name
		internal Object[] returnValues, returnNames;

		public GxContext( HttpContext httpContext ) : this( )
		{
			HttpContext = httpContext;
		}

		public int wbHandled { get; set; }
		public int wbGlbDoneStart { get; set; }
		public int nUserReturn { get; set; }
		public string wjLoc { get; set; }
		public int wjLocDisableFrm { get; set; }
		public HttpAjaxContext httpAjaxContext { get { return ajax ?? (ajax = new HttpAjaxContext(this)); } }

		// In-process request (tests): the method, the query string (without '?') and the posted values
		// that cgiGet/GetFirstPar read instead of the HttpContext's.
		public void SetRequest( string method, string query, NameValueCollection form )
		{
			this.method = method;
			this.query = query;
			this.form = form;
		}

		public string GetOutput( ) { return output.ToString(); }
		public void ClearOutput( ) { output.Clear(); }

		public bool WillRedirect( ) { return !String.IsNullOrEmpty(wjLoc); }
		public bool isAjaxRequest( ) { return answer != null; }
		/// <summary>
		/// isSpaRequest is always false here, whatever the request; in the GeneXus context the
		/// answer depends on what the request carries.
		/// </summary>
		public bool isSpaRequest( ) { return false; }
		public bool ExposeMetadata( ) { return false; }
		public bool IsLocalStorageSupported( ) { return false; }
		public void PushCurrentUrl( ) { }
		public void SetWrapped( bool wrapped ) { }
		// Only gxclient.js is written (once); the GeneXus client scripts the generated code names do not
		// exist here: gxclient.js does their part.
		public void AddJavascriptSource( string src, string query, bool b1, bool b2 )
		{
			if ( src == "gxclient.js" && !clientScriptWritten && outputEnabled && answer == null )
			{
				clientScriptWritten = true;
				WriteHtmlText("<script src=\"gxclient.js" + HttpUtility.HtmlAttributeEncode(query ?? "") + "\"></script>");
			}
		}

		public string GetRequestMethod( )
		{
			if ( method != null )
				return method;
			return HttpContext != null ? HttpContext.Request.HttpMethod : "GET";
		}

		public void WriteHtmlText( string text )
		{
			if ( answer != null && answer.captures.Count > 0 )
				answer.captures.Peek().Value.Append(text);
			else if ( outputEnabled )
				output.Append(text);
		}

		public void WriteHtmlTextNl( string text )
		{
			WriteHtmlText(text + "\n");
		}

		public void SendWebValue( string text )
		{
			WriteHtmlText(GxWebStd.Enc(text));
		}

		// A cookie set in this request is seen by GetCookie at once (the page signs with the key it just set).
		public string GetCookie( string name )
		{
			string value;
			if ( cookiesSet.TryGetValue(name, out value) )
				return value;
			HttpCookie c = HttpContext != null ? HttpContext.Request.Cookies[name] : null;
			return c == null ? "" : HttpUtility.UrlDecode(c.Value ?? "");
		}

		public string SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
		{
			cookiesSet[name] = value ?? "";
			if ( HttpContext != null )
			{
				var c = new HttpCookie(name, HttpUtility.UrlEncode(value ?? "")) { Path = String.IsNullOrEmpty(path) ? "/" : path, HttpOnly = true, Secure = secure != 0 };
				if ( expires != DateTime.MinValue )
					c.Expires = expires;
				if ( !String.IsNullOrEmpty(domain) )
					c.Domain = domain;
				HttpContext.Response.Cookies.Add(c);
			}
			return "";
		}

		public void DoAjaxRefreshCmp( string prefix )
		{
			if ( answer != null && !answer.refresh.Contains(prefix ?? "") )
				answer.refresh.Add(prefix ?? "");
		}

		public void PopUp( string url, Object[] returnParmNames )
		{
			if ( answer == null )
				return;
			var names = new List<object>();
			foreach ( object n in returnParmNames ?? new Object[0] )
				names.Add(Convert.ToString(n, CultureInfo.InvariantCulture));
			answer.popup = new Dictionary<string, object> { { "url", url }, { "returns", names } };
		}

		public void setWebReturnParms( Object[] values ) { returnValues = values; }
		public void setWebReturnParmsMetadata( Object[] names ) { returnNames = names; }

		// Posted value, else query-string value, else "".
		internal string CgiGet( string name )
		{
			string v = null;
			if ( form != null )
				v = form[name];
			else if ( HttpContext != null && method == null )
				v = HttpContext.Request.Unvalidated.Form[name];
			if ( v == null && HttpContext != null && query == null )
				v = HttpContext.Request.Unvalidated.QueryString[name];
			return v ?? "";
		}

		internal bool CgiHas( string name )
		{
			if ( form != null )
				return form[name] != null;
			return HttpContext != null && method == null && HttpContext.Request.Unvalidated.Form[name] != null;
		}

		internal string RawQuery( )
		{
			if ( query != null )
				return query;
			return HttpContext != null ? HttpContext.Request.Url.Query.TrimStart('?') : "";
		}

		internal void RecordHidden( string name, string value )
		{
			if ( answer != null && answer.recording && answer.captures.Count == 0 )
				answer.values[name] = value;
			hiddens.RemoveAll(h => h.Key == name);
			hiddens.Add(new KeyValuePair<string, string>(name, value));
		}

		// Writes (once) the hidden fields kept so far whose names start with prefix.
		internal void WriteHiddens( string prefix )
		{
			foreach ( var h in hiddens.FindAll(h => h.Key.StartsWith(prefix, StringComparison.Ordinal)) )
				WriteHtmlText(GxWebStd.HiddenInput(h.Key, h.Value));
			hiddens.RemoveAll(h => h.Key.StartsWith(prefix, StringComparison.Ordinal));
		}
	}
}

namespace GeneXus.Utils
{
	public static class GxLocalUtilWeb
	{
		// A date URL parameter (yyyyMMdd, as DateTimeUtil.FormatDateParm writes it); blank or bad: empty date.
		public static DateTime ParseDateParm( this LocalUtil localUtil, string value )
		{
			DateTime d;
			return DateTime.TryParseExact(StringUtil.Trim(value), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
		}
	}
}

namespace GeneXus.Http
{
	using GeneXus.Application;

	// context.httpAjaxContext: what an event's answer gets besides the oparms.
	public class HttpAjaxContext
	{
		GxContext ctx;

		internal HttpAjaxContext( GxContext ctx ) { this.ctx = ctx; }

		public void ajax_rsp_assign_sdt_attri( string prefix, bool isGrid, string avName, object sdt )
		{
			GxEventAnswer a = ctx.answer;
			if ( a == null || !a.recording )
				return;
			string fld = a.handler != null ? a.handler.FldOf(avName) : GXHttpHandler.ConventionFld(avName);
			if ( fld != null )
				a.values[(prefix ?? "") + fld] = GXHttpHandler.ValueText(ctx, sdt);
		}

		// A component drawn between these two calls goes to the answer's "components" under that id.
		public void ajax_rspStartCmp( string id )
		{
			if ( ctx.answer != null )
				ctx.answer.captures.Push(new KeyValuePair<string, StringBuilder>(id, new StringBuilder()));
		}

		public void ajax_rspEndCmp( )
		{
			if ( ctx.answer != null && ctx.answer.captures.Count > 0 )
			{
				var c = ctx.answer.captures.Pop();
				ctx.answer.components[c.Key] = c.Value.ToString();
			}
		}
	}

	// The answer of one event, collected while its handler runs.
	internal class GxEventAnswer
	{
		public GXHttpHandler handler;
		public bool recording;
		public Dictionary<string, object> values = new Dictionary<string, object>();
		public List<object> props = new List<object>(), ucmethods = new List<object>(), refresh = new List<object>();
		public Dictionary<string, object> components = new Dictionary<string, object>();
		public Dictionary<string, object> popup;
		public Dictionary<string, msglist> cmpMsgs = new Dictionary<string, msglist>();
		public Stack<KeyValuePair<string, StringBuilder>> captures = new Stack<KeyValuePair<string, StringBuilder>>();

		// The last value of a control's property wins.
		public void AddProp( string id, string prop, string value )
		{
			props.RemoveAll(p => (string)((Dictionary<string, object>)p)["id"] == id && (string)((Dictionary<string, object>)p)["prop"] == prop);
			props.Add(new Dictionary<string, object> { { "id", id }, { "prop", prop }, { "value", value } });
		}
	}
}
