// Stand-in for the GeneXus runtime (GxClasses): the web object bases GXHttpHandler, GXWebComponent and
// GXWebPanel, written from this project's callers (preregistrocorredor, wcdocumentosrequeridos,
// wbpcrearcorredor). A GET runs the generated webExecute; a POST naming _EventName is an event, answered
// in JSON from the event metadata that InitializeDynEvents registers (see README.md, "Events with curl").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Http
{
	public class GXHttpHandler : IHttpHandler, IRequiresSessionState
	{
		const BindingFlags AllInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		public IGxContext context;
		public bool IsMain;
		public GXWebForm Form = new GXWebForm();
		Dictionary<string, StringBuilder> metaText = new Dictionary<string, StringBuilder>();
		Dictionary<string, object> meta;
		Dictionary<string, string> avFld;
		string[] pars;
		int parIdx;
		bool ajaxCallMode;

		public bool IsReusable { get { return false; } }
		public msglist GX_msglist { get { return context.GX_msglist; } }
		GxContext Ctx { get { return (GxContext)context; } }

		public virtual void webExecute( ) { }
		protected virtual void createObjects( ) { }
		public virtual void initialize( ) { }
		public virtual void initialize_properties( ) { }
		public virtual void InitializeDynEvents( ) { }
		public virtual bool SupportAjaxEvent( ) { return false; }
		public virtual void cleanup( ) { }
		// The output is sent once, at the end of ProcessRequest.
		protected void flushBuffer( ) { }

		public void ProcessRequest( HttpContext http )
		{
			if ( context == null || context.HttpContext != http )
				context = new GxContext(http);
			IsMain = true;
			try
			{
				if ( http.Request.HttpMethod == "POST" && !String.IsNullOrEmpty(http.Request.Unvalidated.Form["_EventName"]) )
				{
					int status;
					string json = AnswerEventCore(out status);
					http.Response.StatusCode = status;
					http.Response.ContentType = "application/json; charset=utf-8";
					http.Response.Write(json);
					return;
				}
				webExecute();
				if ( context.WillRedirect() )
				{
					http.Response.Redirect(context.wjLoc, false);
					return;
				}
				http.Response.ContentType = "text/html; charset=utf-8";
				http.Response.Write(Ctx.GetOutput());
				if ( context.nUserReturn == 1 )
					http.Response.Write("<script>window.gxReturnValues=" + GxJson.Serialize(Ctx.returnValues ?? new Object[0]) + ";</script><script src=\"gxclient.js\"></script>");
			}
			finally
			{
				context.CloseConnections();
			}
		}

		// In-process event (tests): answers the event that the form names (_EventName, _EventPrefix, the
		// iparms) as the POST would, with this object as the page; returns the JSON answer.
		public string AnswerEvent( NameValueCollection form )
		{
			int status;
			return AnswerEvent(form, out status);
		}

		public string AnswerEvent( NameValueCollection form, out int status )
		{
			GxContext ctx = Ctx;
			string method = ctx.method, query = ctx.query;
			NameValueCollection old = ctx.form;
			ctx.SetRequest("POST", "", form);
			try
			{
				return AnswerEventCore(out status);
			}
			finally
			{
				ctx.SetRequest(method, query, old);
			}
		}

		// The event of a POST: restores the object of the prefix, checks the signed
		// iparms, sets the iparms, runs the handler and answers JSON.
		internal string AnswerEventCore( out int status )
		{
			GxContext ctx = Ctx;
			string evt = cgiGet("_EventName"), prefix = cgiGet("_EventPrefix");
			var ans = new GxEventAnswer();
			ctx.answer = ans;
			context.nUserReturn = 0;
			context.wjLoc = "";
			ctx.returnValues = null;
			try
			{
				GXHttpHandler obj = prefix.Length == 0 ? this : CreateComponent(prefix);
				if ( obj == null )
					return Fail(400, "Unknown component " + prefix, out status);
				ans.handler = obj;
				obj.createObjects();
				obj.initialize();
				if ( prefix.Length == 0 )
					obj.initialize_properties();
				if ( obj is GXWebComponent )
					((GXWebComponent)obj).componentrestorestate(prefix, "");
				else
					obj.CallPA();
				obj.metaText.Clear();
				obj.meta = null;
				obj.avFld = null;
				obj.InitializeDynEvents();
				var m = obj.Metadata()[evt] as Dictionary<string, object>;
				if ( m == null )
					return Fail(400, "Unknown event " + evt, out status);
				if ( !obj.SignaturesMatch(prefix, m) )
					return Fail(403, "403 Forbidden", out status);
				foreach ( var p in Parms(m, "iparms") )
					obj.SetParm(prefix, p);
				if ( evt.StartsWith("VALID", StringComparison.Ordinal) )
				{
					string fld = evt.StartsWith("VALIDV_", StringComparison.Ordinal) ? "v" + evt.Substring(7) : evt.Substring(evt.IndexOf('_') + 1);
					FieldInfo f = obj.FieldByFld(fld);
					if ( f != null && ctx.CgiHas(prefix + fld) )
						obj.SetField(f, cgiGet(prefix + fld));
				}
				string handler = Str(m, "handler");
				MethodInfo h = FindMethod(obj.GetType(), handler);
				if ( h == null && !handler.EndsWith("1", StringComparison.Ordinal) )	// E113U1: browser-side, no server code
					return Fail(400, "No handler " + handler, out status);
				msglist msgs = context.GX_msglist;
				int before = msgs.ItemCount;
				// An oparm is answered when the handler changed it (before, it is only the default or what was posted).
				var oparms = new List<KeyValuePair<Dictionary<string, object>, FieldInfo>>();
				var old = new List<string>();
				foreach ( var p in Parms(m, "oparms") )
				{
					FieldInfo f = Str(p, "av").Length > 0 ? obj.FindField(Str(p, "av")) : null;
					if ( f != null )
					{
						oparms.Add(new KeyValuePair<Dictionary<string, object>, FieldInfo>(p, f));
						old.Add(ValueText(ctx, f.GetValue(obj)));
					}
				}
				ans.recording = true;
				if ( h != null )
					h.Invoke(obj, null);
				for ( int i = 0; i < oparms.Count; i++ )
				{
					var p = oparms[i].Key;
					string text = ValueText(ctx, oparms[i].Value.GetValue(obj));
					if ( text == old[i] )
						continue;
					if ( Str(p, "fld").Length > 0 )
						ans.values[prefix + Str(p, "fld")] = text;
					else if ( Str(p, "ctrl").Length > 0 && Str(p, "prop").Length > 0 )
						ans.AddProp(prefix + Str(p, "ctrl"), Str(p, "prop"), text);
				}
				ans.recording = false;
				string json = Answer(ans, msgs, before);
				obj.cleanup();
				status = 200;
				return json;
			}
			catch ( Exception e )
			{
				if ( e is TargetInvocationException && e.InnerException != null )
					e = e.InnerException;
				GXUtil.WriteLogError("Event " + evt + ": " + e);
				return Fail(500, e.Message, out status);
			}
			finally
			{
				ctx.answer = null;
				ctx.outputEnabled = ctx.jsOutputEnabled = true;
			}
		}

		static string Fail( int code, string text, out int status )
		{
			status = code;
			return GxJson.Serialize(new Dictionary<string, object> { { "error", text } });
		}

		// Each iparm marked hsh:true must come with the token the page signed it with (gxhash_<fld>).
		bool SignaturesMatch( string prefix, Dictionary<string, object> m )
		{
			foreach ( var p in Parms(m, "iparms") )
			{
				string fld = Str(p, "fld");
				if ( fld.Length == 0 || !true.Equals(p.ContainsKey("hsh") ? p["hsh"] : null) )
					continue;
				FieldInfo f = FindField(Str(p, "av"));
				string posted = cgiGet(prefix + fld), token = f != null && f.FieldType == typeof(DateTime)
					? GetSecureSignedToken(prefix, posted.Contains(":") ? context.localUtil.CToT(posted) : context.localUtil.CToD(posted, 2), context)
					: GetSecureSignedToken(prefix, posted, context);
				if ( token != cgiGet(prefix + "gxhash_" + fld) )
				{
					GXUtil.WriteLogError(GetType().Name + ": signed value " + prefix + fld + " does not match (403 Forbidden)");
					return false;
				}
			}
			return true;
		}

		string Answer( GxEventAnswer ans, msglist msgs, int before )
		{
			var messages = new List<object>();
			msglist now = context.GX_msglist;
			for ( int i = (now == msgs ? before : 0) + 1; i <= now.ItemCount; i++ )
				messages.Add(MessageJson(now.getItem(i)));
			foreach ( var l in ans.cmpMsgs.Values )
				if ( l != now )
					for ( int i = 1; i <= l.ItemCount; i++ )
						messages.Add(MessageJson(l.getItem(i)));
			var result = new Dictionary<string, object> {
				{ "values", ans.values }, { "props", ans.props }, { "messages", messages }, { "components", ans.components },
				{ "ucmethods", ans.ucmethods }, { "refresh", ans.refresh } };
			if ( ans.popup != null )
				result["popup"] = ans.popup;
			if ( context.nUserReturn == 1 )
				result["return"] = Ctx.returnValues ?? new Object[0];
			if ( context.WillRedirect() )
				result["redirect"] = context.wjLoc;
			return GxJson.Serialize(result);
		}

		static Dictionary<string, object> MessageJson( msglist.Item item )
		{
			return new Dictionary<string, object> { { "text", item.Text ?? "" }, { "type", item.Type }, { "att", item.Att ?? "" } };
		}

		GXHttpHandler CreateComponent( string prefix )
		{
			string name = null;
			try
			{
				var map = GxJson.Deserialize(cgiGet("GX_CMP_OBJS")) as IDictionary<string, object>;
				if ( map != null && map.ContainsKey(prefix) )
					name = Convert.ToString(map[prefix], CultureInfo.InvariantCulture);
			}
			catch ( ArgumentException )
			{
			}
			if ( name == null )
				Ctx.componentObjects.TryGetValue(prefix, out name);
			if ( String.IsNullOrEmpty(name) || !Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_.]*$") )
				return null;
			Type t = GetType().Assembly.GetType("GeneXus.Programs." + name, false, true);
			if ( t == null || !typeof(GXWebComponent).IsAssignableFrom(t) )
				return null;
			ConstructorInfo c = t.GetConstructor(new[] { typeof(IGxContext) });
			var obj = (GXHttpHandler)(c != null ? c.Invoke(new object[] { context }) : Activator.CreateInstance(t));
			obj.context = context;
			return obj;
		}

		// A web panel's PA<id> (what componentrestorestate does for a component).
		void CallPA( )
		{
			for ( Type t = GetType(); t != typeof(GXHttpHandler); t = t.BaseType )
				foreach ( MethodInfo mi in t.GetMethods(AllInstance) )
					if ( Regex.IsMatch(mi.Name, "^PA[0-9A-Z]+$") && mi.GetParameters().Length == 0 )
					{
						mi.Invoke(this, null);
						return;
					}
		}

		static MethodInfo FindMethod( Type type, string name )
		{
			for ( Type t = type; t != null && t != typeof(object); t = t.BaseType )
				foreach ( MethodInfo mi in t.GetMethods(AllInstance) )
					if ( mi.GetParameters().Length == 0 && String.Equals(mi.Name, name, StringComparison.OrdinalIgnoreCase) )
						return mi;
			return null;
		}

		internal FieldInfo FindField( string name )
		{
			for ( Type t = GetType(); t != null && t != typeof(object); t = t.BaseType )
			{
				FieldInfo f = t.GetField(name, AllInstance);
				if ( f != null )
					return f;
			}
			return null;
		}

		// The field of a form name by convention: vNAME -> AV<n>Name, NAME -> A<n>Name.
		FieldInfo FieldByFld( string fld )
		{
			bool v = fld.StartsWith("v", StringComparison.Ordinal);
			string rest = v ? fld.Substring(1) : fld;
			var re = new Regex(v ? "^AV[0-9]+(.+)$" : "^A[0-9]+(.+)$");
			for ( Type t = GetType(); t != null && t != typeof(object); t = t.BaseType )
				foreach ( FieldInfo f in t.GetFields(AllInstance) )
				{
					Match mt = re.Match(f.Name);
					if ( mt.Success && String.Equals(mt.Groups[1].Value, rest, StringComparison.OrdinalIgnoreCase) )
						return f;
				}
			return null;
		}

		void SetParm( string prefix, Dictionary<string, object> p )
		{
			string av = Str(p, "av"), fld = Str(p, "fld"), ctrl = Str(p, "ctrl"), prop = Str(p, "prop");
			FieldInfo f = av.Length > 0 ? FindField(av) : null;
			if ( f == null )
				return;
			if ( fld.Length > 0 )
			{
				if ( Ctx.CgiHas(prefix + fld) )
					SetField(f, cgiGet(prefix + fld));
			}
			else if ( ctrl.Length > 0 && prop.Length > 0 )
			{
				if ( Ctx.CgiHas(prefix + ctrl + "_" + prop) )
					SetField(f, cgiGet(prefix + ctrl + "_" + prop));
			}
			else if ( f.FieldType == typeof(GXCombobox) && f.GetValue(this) != null )
			{
				var cmb = (GXCombobox)f.GetValue(this);
				if ( Ctx.CgiHas(prefix + cmb.Name) )
					cmb.CurrentValue = cgiGet(prefix + cmb.Name);
			}
		}

		// Sets a field from the text the browser holds for it.
		void SetField( FieldInfo f, string text )
		{
			Type t = f.FieldType;
			object cur = f.GetValue(this);
			text = text ?? "";
			if ( t == typeof(string) )
				f.SetValue(this, text);
			else if ( t == typeof(bool) )
				f.SetValue(this, StringUtil.StrToBool(text));
			else if ( t == typeof(DateTime) )
			{
				DateTime d = text.Contains(":") ? context.localUtil.CToT(text) : context.localUtil.CToD(text, 2);
				f.SetValue(this, d);
			}
			else if ( t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(decimal) || t == typeof(double) || t == typeof(byte) )
			{
				decimal d = text.Contains(",") ? context.localUtil.CToN(text, ",", ".") : NumberUtil.Val(text, ".");
				f.SetValue(this, Convert.ChangeType(d, t, CultureInfo.InvariantCulture));
			}
			else if ( typeof(IGxJsonValue).IsAssignableFrom(t) )
			{
				if ( cur == null )
					cur = GxJson.CreateItem(t, context);
				object json = null;
				try { json = GxJson.Deserialize(text); } catch ( ArgumentException ) { }
				((IGxJsonValue)cur).FromJsonValue(json);
				f.SetValue(this, cur);
			}
			else if ( t == typeof(GXCombobox) && cur != null )
				((GXCombobox)cur).CurrentValue = text;
		}

		// A value as the browser holds it: dates dd/MM/yy, booleans true/false, SDTs and collections as JSON.
		internal static string ValueText( IGxContext ctx, object v )
		{
			if ( v == null )
				return "";
			if ( v is GXCombobox )
				return ((GXCombobox)v).CurrentValue;
			if ( v is IGxJsonValue )
				return GxJson.Serialize(((IGxJsonValue)v).ToJsonValue());
			if ( v is DateTime )
			{
				DateTime d = (DateTime)v;
				return d.TimeOfDay == TimeSpan.Zero ? ctx.localUtil.DToC(d, 0, "/") : ctx.localUtil.TToC(d, 10, 8, 0, 3, "/", ":", " ");
			}
			if ( v is bool )
				return (bool)v ? "true" : "false";
			return Convert.ToString(v, CultureInfo.InvariantCulture);
		}

		static IEnumerable<Dictionary<string, object>> Parms( Dictionary<string, object> m, string key )
		{
			object l;
			if ( m.TryGetValue(key, out l) && l is List<object> )
				foreach ( object p in (List<object>)l )
					if ( p is Dictionary<string, object> )
						yield return (Dictionary<string, object>)p;
		}

		static string Str( Dictionary<string, object> d, string key )
		{
			object v;
			return d.TryGetValue(key, out v) && v != null ? Convert.ToString(v, CultureInfo.InvariantCulture) : "";
		}

		// ---- event metadata ----

		protected void setEventMetadata( string evt, string metaText )
		{
			StringBuilder sb;
			if ( !this.metaText.TryGetValue(evt, out sb) || (metaText ?? "").StartsWith("{", StringComparison.Ordinal) )
				this.metaText[evt] = sb = new StringBuilder();
			sb.Append(metaText);
			meta = null;
			avFld = null;
		}

		internal Dictionary<string, object> Metadata( )
		{
			if ( meta == null )
			{
				if ( metaText.Count == 0 )
					InitializeDynEvents();
				meta = new Dictionary<string, object>();
				foreach ( var e in metaText )
					meta[e.Key] = GxJsLike.Parse(e.Value.ToString()) as Dictionary<string, object> ?? new Dictionary<string, object>();
			}
			return meta;
		}

		// The form name of a variable: from the metadata, else by convention.
		internal string FldOf( string av )
		{
			if ( avFld == null )
			{
				avFld = new Dictionary<string, string>();
				foreach ( var e in Metadata().Values )
					foreach ( string key in new[] { "iparms", "oparms" } )
						foreach ( var p in Parms((Dictionary<string, object>)e, key) )
							if ( Str(p, "av").Length > 0 && Str(p, "fld").Length > 0 )
								avFld[Str(p, "av")] = Str(p, "fld");
			}
			string fld;
			return avFld.TryGetValue(av, out fld) ? fld : ConventionFld(av);
		}

		internal static string ConventionFld( string av )
		{
			Match m = Regex.Match(av ?? "", "^(AV|A)[0-9]+(.+)$");
			if ( !m.Success )
				return null;
			return (m.Groups[1].Value == "AV" ? "v" : "") + m.Groups[2].Value.ToUpperInvariant();
		}

		string MyPrefix( )
		{
			FieldInfo f = FindField("sPrefix");
			return f != null ? (f.GetValue(this) as string ?? "") : "";
		}

		// ---- request values ----

		protected string cgiGet( string name ) { return Ctx.CgiGet(name); }

		protected string GetFirstPar( string name )
		{
			string q = Ctx.RawQuery();
			pars = q.Length == 0 ? new string[0] : q.Split(',');
			parIdx = 0;
			return GetNextPar();
		}

		protected string GetNextPar( )
		{
			if ( pars == null || parIdx >= pars.Length )
				return "";
			return Uri.UnescapeDataString(pars[parIdx++].Replace('+', ' '));
		}

		/// <summary>
		/// Returns the text as it came, without decrypting it, whereas the GeneXus runtime decrypts
		/// the parameters of an encrypted AJAX call here.
		/// </summary>
		protected string DecryptAjaxCall( string s ) { return s; }
		/// <summary>
		/// Always true, whatever the argument: this stub checks no AJAX security token, whereas the
		/// GeneXus runtime rejects a call whose token does not match.
		/// </summary>
		protected bool IsValidAjaxCall( bool b ) { return true; }
		protected void ValidateSpaRequest( ) { }
		protected bool isAjaxCallMode( ) { return ajaxCallMode; }
		protected bool isFullAjaxMode( ) { return Ctx.answer != null; }
		protected void setAjaxCallMode( ) { ajaxCallMode = true; }
		protected void setAjaxEventMode( ) { }

		protected void ajax_req_read_hidden_sdt( string json, object sdt )
		{
			if ( sdt is IGxJsonValue && !String.IsNullOrWhiteSpace(json) )
				try { ((IGxJsonValue)sdt).FromJsonValue(GxJson.Deserialize(json)); } catch ( ArgumentException ) { }
		}

		// ---- what an event answers ----

		protected void AssignAttri( string prefix, bool isGrid, string avName, string value )
		{
			GxEventAnswer a = Ctx.answer;
			if ( a == null || !a.recording )
				return;
			string fld = FldOf(avName);
			if ( fld != null )
				a.values[(prefix ?? "") + fld] = value ?? "";
		}

		protected void AssignAttri( string prefix, bool isGrid, string avName, bool value )
		{
			AssignAttri(prefix, isGrid, avName, value ? "true" : "false");
		}

		protected void AssignProp( string prefix, bool isGrid, string ctrlInternalName, string prop, string value, bool sendAjax )
		{
			GxEventAnswer a = Ctx.answer;
			if ( a != null && a.recording )
				a.AddProp(ctrlInternalName, prop, value ?? "");
		}

		protected void executeUsercontrolMethod( string prefix, bool isGrid, string container, string method, string input, Object[] parms )
		{
			GxEventAnswer a = Ctx.answer;
			if ( a != null )
				a.ucmethods.Add(new Dictionary<string, object> { { "id", (prefix ?? "") + container }, { "method", method }, { "parms", parms ?? new Object[0] } });
		}

		// ---- signatures and encryption: the key is the session's, from the GX_SESSION_ID cookie ----

		protected string GetSecureSignedToken( string prefix, string value, IGxContext ctx )
		{
			string key = Crypto.Decrypt64(ctx.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey());
			return Crypto.Hash((prefix ?? "") + "|" + StringUtil.RTrim(value), key);
		}

		protected string GetSecureSignedToken( string prefix, DateTime value, IGxContext ctx )
		{
			return GetSecureSignedToken(prefix, ValueText(ctx, value), ctx);
		}

		protected string GetEncryptedHash( string value, string key ) { return GXUtil.GetEncryptedHash(value, key); }
		protected string Encrypt64( string value, string key ) { return Crypto.Encrypt64(value, key); }
		protected string Decrypt64( string value, string key ) { return Crypto.Decrypt64(value, key); }

		protected string formatLink( string url ) { return url; }
		protected string UrlEncode( string s ) { return Uri.EscapeDataString(s ?? ""); }

		// ---- output ----

		protected bool isOutputEnabled( ) { return Ctx.outputEnabled; }
		protected void enableOutput( ) { Ctx.outputEnabled = true; }
		protected void disableOutput( ) { Ctx.outputEnabled = false; }
		protected bool isJsOutputEnabled( ) { return Ctx.jsOutputEnabled; }
		protected void enableJsOutput( ) { Ctx.jsOutputEnabled = true; }
		protected void disableJsOutput( ) { Ctx.jsOutputEnabled = false; }
		// No themes or style sheets in this stand-in.
		protected void AddStyleSheetFile( string file, string query, bool b ) { }
		protected void AddThemeStyleSheetFile( string a, string file, string query ) { }
		/// <summary>
		/// Always empty, so resource URLs get no cache-invalidation value, whereas the GeneXus
		/// runtime returns a token for that purpose.
		/// </summary>
		protected string GetCacheInvalidationToken( ) { return ""; }
		/// <summary>
		/// Writes nothing, whereas the GeneXus runtime sends the AJAX encryption key to the page.
		/// </summary>
		protected void SendAjaxEncryptionKey( ) { }
		protected void SendServerCommands( ) { }
		/// <summary>
		/// Writes nothing, whereas the GeneXus runtime writes the object's security token into the
		/// page.
		/// </summary>
		protected void SendSecurityToken( string prefix ) { }

		// The object's hidden fields (the page: all that are left) and its event metadata for gxclient.js;
		// the top-level page also loads the script if RenderHtmlOpenForm didn't.
		protected void SendState( )
		{
			string prefix = MyPrefix();
			Ctx.WriteHiddens(prefix);
			var state = new Dictionary<string, object> { { "prefix", prefix }, { "object", GetType().Name }, { "events", Metadata() } };
			context.WriteHtmlText("<input type=\"hidden\" class=\"gx-state\" data-gx-prefix=\"" + GxWebStd.Enc(prefix) + "\" value=\"" + GxWebStd.Enc(GxJson.Serialize(state)) + "\"/>");
			if ( prefix.Length == 0 && !Ctx.clientScriptWritten )
			{
				Ctx.clientScriptWritten = true;
				context.WriteHtmlText("<script src=\"gxclient.js\"></script>");
			}
		}

		// prefix -> component object name, for the events of the embedded components.
		protected void SendComponentObjects( )
		{
			var map = new Dictionary<string, object>();
			foreach ( var e in Ctx.componentObjects )
				map[e.Key] = e.Value;
			context.WriteHtmlText(GxWebStd.HiddenInput("GX_CMP_OBJS", GxJson.Serialize(map)));
		}
	}

	public class GXWebComponent : GXHttpHandler
	{
		public string Name;
		bool justCreated;

		public virtual void componentprepare( Object[] obj ) { }
		public virtual void componentbind( Object[] obj ) { }
		public virtual void componentstart( ) { }
		public virtual void componentdraw( ) { }
		public virtual void componentprocess( string sPPrefix, string sPSFPrefix, string sCompEvt ) { }
		public virtual void componentrestorestate( string sPPrefix, string sPSFPrefix ) { }
		public virtual void componentjscripts( ) { }
		public virtual void componentthemes( ) { }
		public virtual string getstring( string sGXControl ) { return ""; }
		public virtual void setparameters( Object[] obj ) { }
		public virtual string getresponse( string sGXDynURL ) { return ""; }

		public void ComponentInit( )
		{
			createObjects();
			initialize();
		}

		public void setjustcreated( ) { justCreated = true; }
		protected bool GetJustCreated( ) { return justCreated; }
		protected bool IsUrlCreated( ) { return false; }

		// new GeneXus.Programs.<name>(context), found in the caller's assembly.
		protected GXWebComponent getWebComponent( Type caller, string ns, string name, Object[] ctorArgs )
		{
			Type t = caller.Assembly.GetType(ns + "." + name, false, true);
			if ( t == null || !typeof(GXWebComponent).IsAssignableFrom(t) )
				throw new TypeLoadException("Web component not found: " + ns + "." + name);
			var cmp = (GXWebComponent)Activator.CreateInstance(t, ctorArgs);
			if ( cmp.context == null )
				cmp.context = context;
			return cmp;
		}

		protected void AddComponentObject( string prefix, string objName, bool justCreated )
		{
			((GxContext)context).componentObjects[prefix ?? ""] = objName;
		}

		// The component's messages go with the event's answer.
		protected void SaveComponentMsgList( string prefix )
		{
			GxEventAnswer a = ((GxContext)context).answer;
			if ( a != null )
				a.cmpMsgs[prefix ?? ""] = context.GX_msglist;
		}

		protected object getParm( Object[] obj, int i )
		{
			return obj != null && i < obj.Length ? obj[i] : null;
		}

		protected void SendWebComponentState( )
		{
			SendState();
		}
	}

	public class GXWebPanel : GXHttpHandler
	{
	}

	public class GXWebForm
	{
		public GXMeta Meta = new GXMeta();
		public GxSimpleCollection<string> Jscriptsrc = new GxSimpleCollection<string>();
		public string Internalname = "";
		public string Caption = "";
	}

	// The page's <meta> items (name, content); this stand-in's pages write their own <head>.
	public class GXMeta
	{
		List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

		public void addItem( string name, string content, int type )
		{
			items.RemoveAll(i => i.Key == name);
			items.Add(new KeyValuePair<string, string>(name, content));
		}

	}

	// Reads the JS-like object text of setEventMetadata: unquoted keys, 'single' or "double" quoted
	// strings, true/false/null, arrays and objects; tolerant of what it doesn't know.
	internal static class GxJsLike
	{
		public static object Parse( string s )
		{
			int i = 0;
			return Value(s ?? "", ref i);
		}

		static void Ws( string s, ref int i )
		{
			while ( i < s.Length && Char.IsWhiteSpace(s[i]) )
				i++;
		}

		static object Value( string s, ref int i )
		{
			Ws(s, ref i);
			if ( i >= s.Length )
				return null;
			char c = s[i];
			if ( c == '{' )
			{
				i++;
				var d = new Dictionary<string, object>();
				while ( true )
				{
					Ws(s, ref i);
					if ( i >= s.Length || s[i] == '}' ) { i++; break; }
					if ( s[i] == ',' ) { i++; continue; }
					string key = s[i] == '\'' || s[i] == '"' ? Quoted(s, ref i) : Word(s, ref i);
					Ws(s, ref i);
					if ( i < s.Length && s[i] == ':' )
						i++;
					d[key] = Value(s, ref i);
				}
				return d;
			}
			if ( c == '[' )
			{
				i++;
				var l = new List<object>();
				while ( true )
				{
					Ws(s, ref i);
					if ( i >= s.Length || s[i] == ']' ) { i++; break; }
					if ( s[i] == ',' ) { i++; continue; }
					l.Add(Value(s, ref i));
				}
				return l;
			}
			if ( c == '\'' || c == '"' )
				return Quoted(s, ref i);
			string w = Word(s, ref i);
			if ( w == "true" ) return true;
			if ( w == "false" ) return false;
			if ( w == "null" ) return null;
			return w;
		}

		static string Word( string s, ref int i )
		{
			int start = i;
			while ( i < s.Length && (Char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '.' || s[i] == '-' || s[i] == '$') )
				i++;
			if ( i == start )
				i++;
			return s.Substring(start, Math.Min(i, s.Length) - start);
		}

		static string Quoted( string s, ref int i )
		{
			char q = s[i++];
			var sb = new StringBuilder();
			while ( i < s.Length && s[i] != q )
			{
				if ( s[i] == '\\' && i + 1 < s.Length )
				{
					char e = s[++i];
					sb.Append(e == 'n' ? '\n' : e == 't' ? '\t' : e);
					i++;
				}
				else
					sb.Append(s[i++]);
			}
			i++;
			return sb.ToString();
		}
	}
}
