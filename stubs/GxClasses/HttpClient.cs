// Stand-in for the GeneXus runtime (GxClasses): the HTTP client (GxHttpClient), written from this project's
// callers (prcobtenerticketotrs, prccambiarestadoticketotrs). Real HTTP through System.Net.HttpWebRequest.
// Host mapping: the setting "<Host>:<Port>" (e.g. "helpdesk.example:443" = "http://127.0.0.1:18482"), when set,
// replaces scheme://host:port of the request's address.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using GeneXus.Application;
using GeneXus.Configuration;

namespace GeneXus.Http.Client
{
	public class GxHttpClient
	{
		IGxContext context;
		List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
		StringBuilder body = new StringBuilder();
		string response = "";

		public GxHttpClient( IGxContext context )
		{
			this.context = context;
			Host = "";
			BaseURL = "";
		}

		public string Host { get; set; }
		public int Port { get; set; }
		public int Timeout { get; set; }          // seconds; 0 = 30 seconds
		public string BaseURL { get; set; }
		public short Secure { get; set; }         // 1 = https

		public void AddHeader( string name, string value )
		{
			headers.Add(new KeyValuePair<string, string>(name, value));
		}

		public void AddString( string text )
		{
			body.Append(text);
		}

		// The address: scheme://Host:Port + BaseURL + url (url may also be absolute), then the host mapping.
		string GetUrl( string url )
		{
			string full = url ?? "";
			if ( !full.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !full.StartsWith("https://", StringComparison.OrdinalIgnoreCase) )
			{
				string scheme = Secure == 1 ? "https" : "http";
				int port = Port != 0 ? Port : (Secure == 1 ? 443 : 80);
				string path = (BaseURL ?? "").TrimEnd('/');
				if ( path.Length > 0 && !path.StartsWith("/") )
					path = "/" + path;
				if ( full.Length > 0 && !full.StartsWith("/") && !full.StartsWith("?") )
					full = "/" + full;
				full = scheme + "://" + Host + ":" + port + path + full;
			}
			Uri uri = new Uri(full);
			string mapped = Config.GetValue(uri.Host + ":" + uri.Port, "");
			return mapped.Length > 0 ? mapped.TrimEnd('/') + uri.PathAndQuery : full;
		}

		public void Execute( string method, string url )
		{
			response = "";
			byte[] content = body.Length > 0 ? Encoding.UTF8.GetBytes(body.ToString()) : null;
			body.Clear();
			try
			{
				var req = (HttpWebRequest)WebRequest.Create(GetUrl(url));
				req.Method = method.ToUpperInvariant();
				req.Timeout = req.ReadWriteTimeout = (Timeout > 0 ? Timeout : 30) * 1000;
				foreach ( var h in headers )
				{
					if ( String.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase) )
						req.ContentType = h.Value;
					else
						req.Headers[h.Key] = h.Value;
				}
				if ( content != null )
				{
					req.ContentLength = content.Length;
					using ( Stream s = req.GetRequestStream() )
						s.Write(content, 0, content.Length);
				}
				HttpWebResponse resp;
				try
				{
					resp = (HttpWebResponse)req.GetResponse();
				}
				catch ( WebException e ) when ( e.Response is HttpWebResponse )
				{
					resp = (HttpWebResponse)e.Response;
				}
				using ( resp )
				{
					Encoding enc = Encoding.UTF8;
					string type = resp.ContentType ?? "";
					int cs = type.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
					try
					{
						if ( cs >= 0 )
							enc = Encoding.GetEncoding(type.Substring(cs + 8).Split(';')[0].Trim().Trim('"'));
					}
					catch ( ArgumentException )
					{
					}
					using ( var reader = new StreamReader(resp.GetResponseStream(), enc) )
						response = reader.ReadToEnd();
				}
			}
			catch ( Exception e ) when ( e is WebException || e is IOException || e is UriFormatException || e is NotSupportedException )
			{
				// A failed request is only logged here and leaves ToString empty; the GeneXus
				// HttpClient also reports the failure through ErrCode and ErrDescription, which
				// this stub does not have.
				GeneXus.Utils.GXUtil.WriteLogError("GxHttpClient " + method + " " + url.Split('?')[0] + ": " + e.Message);
			}
		}

		public override string ToString( )
		{
			return response;
		}
	}
}
