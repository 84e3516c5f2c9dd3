// Stand-in for the GeneXus runtime (GxClasses): the file upload handler of the FileUpload control and
// GxRestService, written from this project's callers. WCF's web host does not run under this Mono, so
// GxRestService is itself the IHttpHandler that web.config maps to the .svc address.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Utils;

namespace GeneXus.Http
{
	// POST gxupload.aspx (multipart, field "file", one or more): keeps each file under the setting
	// UploadFolder (default ../var/upload, relative to the application root) and answers
	// [{"Name":<name without extension>,"Extension":<ext>,"File":<server path>}].
	public class GXFileUploadHandler : IHttpHandler
	{
		public bool IsReusable { get { return false; } }

		public static string UploadFolder( )
		{
			string root = HttpContext.Current != null ? HttpRuntime.AppDomainAppPath : AppDomain.CurrentDomain.BaseDirectory;
			return Path.GetFullPath(Path.Combine(root, Config.GetValue("UploadFolder", "../var/upload")));
		}

		public void ProcessRequest( HttpContext http )
		{
			http.Response.ContentType = "application/json; charset=utf-8";
			if ( http.Request.HttpMethod != "POST" )
			{
				http.Response.StatusCode = 405;
				http.Response.Write(GxJson.Serialize(new Dictionary<string, object> { { "error", "POST a file" } }));
				return;
			}
			string folder = UploadFolder();
			Directory.CreateDirectory(folder);
			var list = new List<object>();
			HttpFileCollection files = http.Request.Files;
			for ( int i = 0; i < files.Count; i++ )
			{
				if ( files.AllKeys[i] != "file" )
					continue;
				HttpPostedFile f = files[i];
				string fileName = (f.FileName ?? "").Substring((f.FileName ?? "").LastIndexOfAny(new[] { '/', '\\' }) + 1);
				string ext = Regex.Replace(Path.GetExtension(fileName).TrimStart('.'), "[^A-Za-z0-9]", "");
				string path = Path.Combine(folder, Guid.NewGuid().ToString("N") + (ext.Length > 0 ? "." + ext : ""));
				f.SaveAs(path);
				list.Add(new Dictionary<string, object> { { "Name", Path.GetFileNameWithoutExtension(fileName) }, { "Extension", ext }, { "File", path } });
			}
			if ( list.Count == 0 )
			{
				http.Response.StatusCode = 400;
				http.Response.Write(GxJson.Serialize(new Dictionary<string, object> { { "error", "No file in field \"file\"" } }));
				return;
			}
			http.Response.Write(GxJson.Serialize(list));
		}
	}
}

namespace GeneXus.Utils
{
	// A REST service: POST of the wrapped JSON body {"<parameter>": value, ...}; the public method marked
	// [OperationContract] is called with the body's members as arguments (by name; missing: null/default).
	// Answers 200 with an empty body, 400 if the body is not a JSON object, 500 (with the message) on error.
	public class GxRestService : IHttpHandler, IRequiresSessionState
	{
		public IGxContext context;
		HttpContext http;
		bool failed;

		public bool IsReusable { get { return false; } }
		protected bool RunAsMain { get { return false; } }

		protected bool ProcessHeaders( string name ) { return true; }

		protected void WebException( Exception e )
		{
			failed = true;
			GXUtil.WriteLogError(GetType().Name + ": " + e);
			if ( http != null )
			{
				http.Response.StatusCode = 500;
				http.Response.ContentType = "text/plain; charset=utf-8";
				http.Response.Write(e.Message);
			}
		}

		protected void Cleanup( )
		{
			if ( context != null )
				context.CloseConnections();
		}

		public void ProcessRequest( HttpContext http )
		{
			this.http = http;
			context = new GxContext(http);
			if ( http.Request.HttpMethod != "POST" )
			{
				Answer(405, "Use POST with a JSON body.");
				return;
			}
			string body;
			using ( var r = new StreamReader(http.Request.InputStream, Encoding.UTF8) )
				body = r.ReadToEnd();
			IDictionary<string, object> args = null;
			try { args = GxJson.Deserialize(body) as IDictionary<string, object>; } catch ( Exception ) { }
			if ( args == null )
			{
				Answer(400, "The body must be a JSON object.");
				return;
			}
			MethodInfo method = null;
			foreach ( MethodInfo m in GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance) )
				if ( Attribute.IsDefined(m, typeof(System.ServiceModel.OperationContractAttribute)) )
					method = m;
			if ( method == null )
			{
				Answer(404, "No operation.");
				return;
			}
			ParameterInfo[] ps = method.GetParameters();
			var values = new object[ps.Length];
			for ( int i = 0; i < ps.Length; i++ )
			{
				Type t = ps[i].ParameterType.IsByRef ? ps[i].ParameterType.GetElementType() : ps[i].ParameterType;
				object v = null;
				bool found = args.TryGetValue(ps[i].Name, out v);
				if ( !found )
					foreach ( var a in args )
						if ( String.Equals(a.Key, ps[i].Name, StringComparison.OrdinalIgnoreCase) )
						{
							v = a.Value;
							found = true;
						}
				values[i] = found && !ps[i].IsOut ? Arg(v, t) : (t.IsValueType ? Activator.CreateInstance(t) : null);
			}
			try
			{
				method.Invoke(this, values);
			}
			catch ( TargetInvocationException e )
			{
				WebException(e.InnerException ?? e);
			}
			if ( !failed )
				http.Response.StatusCode = 200;
		}

		object Arg( object v, Type t )
		{
			if ( v == null )
				return t.IsValueType ? Activator.CreateInstance(t) : null;
			if ( typeof(IGxJsonValue).IsAssignableFrom(t) )
			{
				var o = (IGxJsonValue)GxJson.CreateItem(t, context);
				o.FromJsonValue(v);
				return o;
			}
			if ( t == typeof(string) )
				return v is string ? v : GxJson.Serialize(v);
			return GxJson.FromJson(v, t, null, context);
		}

		void Answer( int status, string text )
		{
			http.Response.StatusCode = status;
			http.Response.ContentType = "text/plain; charset=utf-8";
			http.Response.Write(text);
		}
	}
}
