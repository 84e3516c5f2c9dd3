// Stand-in for the GeneXus runtime (GxClasses): the file object GxFile, written from this project's callers
// (prcenvioemailgx, logtxt). Relative names are relative to the base path given to the constructor.
// Errors do not throw: they set ErrCode (1) and ErrDescription.
using System;
using System.IO;
using System.Text;

namespace GeneXus.Utils
{
	public class GxFile
	{
		string basePath;
		string source = "";

		public GxFile( string basePath )
		{
			this.basePath = String.IsNullOrEmpty(basePath) ? Directory.GetCurrentDirectory() : basePath;
			ErrDescription = "";
		}

		public string Source
		{
			get { return source; }
			set { source = value ?? ""; }
		}

		public int ErrCode { get; private set; }
		public string ErrDescription { get; private set; }

		string Resolve( string name )
		{
			return Path.GetFullPath(Path.IsPathRooted(name) ? name : Path.Combine(basePath, name));
		}

		bool Run( Action action )
		{
			ErrCode = 0;
			ErrDescription = "";
			try
			{
				action();
				return true;
			}
			catch ( Exception e ) when ( e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException )
			{
				ErrCode = 1;
				ErrDescription = e.Message;
				return false;
			}
		}

		public string GetAbsoluteName( )
		{
			return Resolve(source);
		}

		public bool Exists( )
		{
			return source.Length > 0 && File.Exists(Resolve(source));
		}

		// Copies the file to target (relative to the base path), creating its folder; an existing target is replaced.
		public void Copy( string target )
		{
			Run(() => {
				string to = Resolve(target);
				Directory.CreateDirectory(Path.GetDirectoryName(to));
				File.Copy(Resolve(source), to, true);
			});
		}

		// Appends text to the file, creating its folder and the file as needed. encoding: a name such as "UTF-8";
		// empty or unknown means UTF-8 without byte order mark.
		public void AppendAllText( string text, string encoding )
		{
			Run(() => {
				Encoding enc = new UTF8Encoding(false);
				if ( !String.IsNullOrEmpty(encoding) && !encoding.Replace("-", "").Equals("UTF8", StringComparison.OrdinalIgnoreCase) )
				{
					try
					{
						enc = Encoding.GetEncoding(encoding);
					}
					catch ( ArgumentException )
					{
					}
				}
				string path = Resolve(source);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.AppendAllText(path, text ?? "", enc);
			});
		}

		public void Close( )
		{
		}
	}
}
