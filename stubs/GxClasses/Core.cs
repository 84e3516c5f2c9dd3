// Stand-in for the GeneXus runtime (GxClasses): the context, settings, procedures and messages,
// written from what this project's generated files call.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Web;
using GeneXus.Utils;

namespace GeneXus.Configuration
{
	public static class Config
	{
		// An environment variable of the same name wins over <appSettings> of web.config / app.config.
		public static string GetValue( string key, string def )
		{
			string value = Environment.GetEnvironmentVariable(key);
			if ( String.IsNullOrEmpty(value) )
				value = AppSettings[key];
			return String.IsNullOrEmpty(value) ? def : value;
		}

		static NameValueCollection appSettings;

		// Under the web host, web.config's; elsewhere read from the program's .config file itself, because
		// System.Web (JSON serializer included) replaces the configuration system of a process once it is used.
		static NameValueCollection AppSettings
		{
			get
			{
				if ( appSettings == null )
				{
					string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
					if ( HttpRuntime.AppDomainAppId != null || !File.Exists(file) )
						return System.Configuration.ConfigurationManager.AppSettings;
					var settings = new NameValueCollection();
					var doc = new System.Xml.XmlDocument();
					doc.Load(file);
					foreach ( System.Xml.XmlElement add in doc.SelectNodes("/configuration/appSettings/add") )
						settings[add.GetAttribute("key")] = add.GetAttribute("value");
					appSettings = settings;
				}
				return appSettings;
			}
		}
	}
}

namespace GeneXus.Application
{
	public interface IGxSession
	{
		string Get( string key );
		void Set( string key, string value );
		void Remove( string key );
		void Destroy( );
	}

	public partial interface IGxContext
	{
		int Gx_err { get; set; }
		LocalUtil localUtil { get; }
		msglist GX_msglist { get; set; }
		HttpContext HttpContext { get; }
		void SetDefaultTheme( string theme );
		string GetTheme( );
		void SetSubmitInitialConfig( IGxContext context );
		string GetMessage( string id, string lang );
		string GetPhysicalPath( );
		string FileToBase64( string path );
		string FileFromBase64( string b64 );
		IGxSession GetSession( );
	}

	public partial class GxContext : IGxContext
	{
		string theme = "";
		LocalUtil _localUtil = new LocalUtil();
		IGxSession session;

		public GxContext( )
		{
			HttpContext = HttpContext.Current;
			GX_msglist = new msglist();
		}

		public int Gx_err { get; set; }
		public LocalUtil localUtil { get { return _localUtil; } }
		public msglist GX_msglist { get; set; }
		public HttpContext HttpContext { get; private set; }

		public void SetDefaultTheme( string theme )
		{
			this.theme = theme;
		}

		public string GetTheme( )
		{
			return theme;
		}

		public void SetSubmitInitialConfig( IGxContext context )
		{
		}

		/// <summary>
		/// lang is ignored in this stub, so every language gets the same text and an unknown id
		/// comes back as the id itself. The GeneXus runtime looks the message up in the given
		/// language.
		/// </summary>
		public string GetMessage( string id, string lang )
		{
			return GeneXus.Resources.Messages.Get(id);
		}

		public string GetPhysicalPath( )
		{
			string root = HttpContext != null ? HttpRuntime.AppDomainAppPath : AppDomain.CurrentDomain.BaseDirectory;
			return root.EndsWith("/") || root.EndsWith("\\") ? root : root + Path.DirectorySeparatorChar;
		}

		public string FileToBase64( string path )
		{
			return File.Exists(path) ? Convert.ToBase64String(File.ReadAllBytes(path)) : "";
		}

		public string FileFromBase64( string b64 )
		{
			string path = Path.GetTempFileName();
			File.WriteAllBytes(path, Convert.FromBase64String(b64 ?? ""));
			return path;
		}

		public IGxSession GetSession( )
		{
			if ( session == null )
				session = (HttpContext != null && HttpContext.Session != null) ? (IGxSession)new GxWebSession(HttpContext.Session) : new GxMemorySession();
			return session;
		}

		class GxWebSession : IGxSession
		{
			System.Web.SessionState.HttpSessionState s;
			public GxWebSession( System.Web.SessionState.HttpSessionState s ) { this.s = s; }
			public string Get( string key ) { return (s[key] as string) ?? ""; }
			public void Set( string key, string value ) { s[key] = value; }
			public void Remove( string key ) { s.Remove(key); }
			public void Destroy( ) { s.Clear(); }
		}

		class GxMemorySession : IGxSession
		{
			Dictionary<string, string> s = new Dictionary<string, string>();
			public string Get( string key ) { string v; return s.TryGetValue(key, out v) ? v : ""; }
			public void Set( string key, string value ) { s[key] = value; }
			public void Remove( string key ) { s.Remove(key); }
			public void Destroy( ) { s.Clear(); }
		}
	}
}

namespace GeneXus.Resources
{
	// The runtime's messages that the generated code asks for by id.
	public static class Messages
	{
		static readonly Dictionary<string, string> texts = new Dictionary<string, string> {
			{"GXM_noupdate", "No se pudo actualizar el registro"},
			{"GXM_badnum", "Número no válido"},
		};

		public static string Get( string id )
		{
			string text;
			return texts.TryGetValue(id, out text) ? text : id;
		}
	}
}

namespace GeneXus.Procedure
{
	using GeneXus.Application;

	public abstract class GXProcedure
	{
		public IGxContext context;
		public bool IsMain;

		public virtual void initialize( )
		{
		}

		public virtual void cleanup( )
		{
		}

		protected void exitApplication( )
		{
		}

		public static WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			return state => { Thread.CurrentThread.CurrentCulture = culture; callback(state); };
		}
	}
}

namespace GeneXus.Utils
{
	public class msglist
	{
		public class Item
		{
			public string Text, Id, Att;
			public int Type;
		}

		List<Item> items = new List<Item>();

		public void addItem( string text )
		{
			addItem(text, "", 0, "");
		}

		public void addItem( string text, int type, string att )
		{
			addItem(text, "", type, att);
		}

		public void addItem( string text, string id, int type, string att )
		{
			items.Add(new Item { Text = text, Id = id, Type = type, Att = att });
		}

		public int ItemCount { get { return items.Count; } }

		public Item getItem( int i )
		{
			return items[i - 1];
		}

		public string getItemText( int i )
		{
			return items[i - 1].Text;
		}

		public void Clear( )
		{
			items.Clear();
		}
	}

	public static class GXUtil
	{
		static readonly object logLock = new object();

		public static void WriteLog( string text )
		{
			lock ( logLock )
				Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text);
		}

		public static void WriteLogInfo( string text )
		{
			WriteLog(text);
		}

		public static void WriteLogError( string text )
		{
			WriteLog("ERROR " + text);
		}

		public static void SaveToEventLog( string source, Exception e )
		{
			WriteLogError(source + ": " + e);
		}

		public static string GetEncryptedHash( string value, string key )
		{
			return GeneXus.Encryption.Crypto.Hash(value, key);
		}

		public static bool CheckEncryptedHash( string value, string hash, string key )
		{
			return !String.IsNullOrEmpty(hash) && String.Equals(GetEncryptedHash(value, key), hash, StringComparison.Ordinal);
		}
	}
}

namespace GeneXus.Encryption
{
	using System.Security.Cryptography;
	using System.Text;

	public static class Crypto
	{
		static string serverKey;

		// The installation's key: the setting ServerKey, else one made at start (32 hex digits).
		public static string GetServerKey( )
		{
			if ( serverKey == null )
				serverKey = GeneXus.Configuration.Config.GetValue("ServerKey", "");
			if ( serverKey.Length == 0 )
				serverKey = GetEncryptionKey();
			return serverKey;
		}

		public static string GetEncryptionKey( )
		{
			byte[] key = new byte[16];
			using ( var rng = RandomNumberGenerator.Create() )
				rng.GetBytes(key);
			return BitConverter.ToString(key).Replace("-", "");
		}

		static byte[] KeyBytes( string key )
		{
			using ( var sha = SHA256.Create() )
				return sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
		}

		public static string Encrypt64( string value, string key )
		{
			using ( Aes aes = Aes.Create() )
			{
				aes.Key = KeyBytes(key);
				aes.GenerateIV();
				byte[] plain = Encoding.UTF8.GetBytes(value ?? "");
				byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
				byte[] all = new byte[aes.IV.Length + cipher.Length];
				aes.IV.CopyTo(all, 0);
				cipher.CopyTo(all, aes.IV.Length);
				return Convert.ToBase64String(all);
			}
		}

		public static string Decrypt64( string value, string key )
		{
			try
			{
				byte[] all = Convert.FromBase64String(value ?? "");
				using ( Aes aes = Aes.Create() )
				{
					aes.Key = KeyBytes(key);
					byte[] iv = new byte[16];
					Array.Copy(all, iv, 16);
					aes.IV = iv;
					return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(all, 16, all.Length - 16));
				}
			}
			catch ( Exception )
			{
				return "";
			}
		}

		public static string Hash( string value, string key )
		{
			using ( var hmac = new HMACSHA256(KeyBytes(key)) )
				return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(value ?? "")));
		}
	}
}
