// Stand-in for the GeneXus runtime (GxClasses): string, number and date functions, with the
// conventions the project's generated code relies on (positions count from 1, %1..%9 in Format,
// dates shown day/month/year).
using System;
using System.Globalization;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		static readonly CultureInfo inv = CultureInfo.InvariantCulture;

		public static int Len( string s ) { return s == null ? 0 : s.Length; }
		public static string RTrim( string s ) { return s == null ? "" : s.TrimEnd(' '); }
		public static string LTrim( string s ) { return s == null ? "" : s.TrimStart(' '); }
		public static string Trim( string s ) { return s == null ? "" : s.Trim(' '); }
		public static string Lower( string s ) { return (s ?? "").ToLowerInvariant(); }
		public static string Upper( string s ) { return (s ?? "").ToUpperInvariant(); }
		public static string NewLine( ) { return Environment.NewLine; }
		public static string BoolToStr( bool b ) { return b ? "true" : "false"; }

		public static bool StrToBool( string s )
		{
			s = Trim(s).ToLowerInvariant();
			return s == "true" || s == "1" || s == "on" || s == "-1";
		}

		// Compares ignoring trailing blanks, as GeneXus character comparison does.
		public static int StrCmp( string a, string b )
		{
			return String.CompareOrdinal(RTrim(a), RTrim(b));
		}

		public static string Left( string s, int n )
		{
			s = s ?? "";
			return n <= 0 ? "" : (n >= s.Length ? s : s.Substring(0, n));
		}

		public static string Right( string s, int n )
		{
			s = s ?? "";
			return n <= 0 ? "" : (n >= s.Length ? s : s.Substring(s.Length - n));
		}

		public static string Substring( string s, int from, int len )
		{
			s = s ?? "";
			if ( from < 1 || from > s.Length || len <= 0 )
				return "";
			return s.Substring(from - 1, Math.Min(len, s.Length - from + 1));
		}

		public static int StringSearch( string s, string sub, int from )
		{
			s = s ?? "";
			if ( String.IsNullOrEmpty(sub) || from < 1 || from > s.Length )
				return 0;
			return s.IndexOf(sub, from - 1, StringComparison.Ordinal) + 1;
		}

		public static string StringReplace( string s, string from, string to )
		{
			return String.IsNullOrEmpty(from) ? (s ?? "") : (s ?? "").Replace(from, to ?? "");
		}

		public static string Format( string fmt, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9 )
		{
			string[] p = { p1, p2, p3, p4, p5, p6, p7, p8, p9 };
			var sb = new System.Text.StringBuilder();
			fmt = fmt ?? "";
			for ( int i = 0; i < fmt.Length; i++ )
			{
				if ( fmt[i] == '%' && i + 1 < fmt.Length && fmt[i + 1] >= '1' && fmt[i + 1] <= '9' )
				{
					sb.Append(p[fmt[i + 1] - '1']);
					i++;
				}
				else
					sb.Append(fmt[i]);
			}
			return sb.ToString();
		}

		// Number right-aligned in a field of len characters with dec decimals.
		public static string Str( decimal value, int len, int dec )
		{
			return Math.Round(value, dec, MidpointRounding.AwayFromZero).ToString("F" + dec, inv).PadLeft(len);
		}

		public static string LTrimStr( decimal value, int len, int dec )
		{
			return LTrim(Str(value, len, dec));
		}

		public static string NToC( decimal value, int len, int dec, string decSep, string thousandSep )
		{
			string s = Str(value, len, dec);
			return String.IsNullOrEmpty(decSep) ? s : s.Replace(".", decSep);
		}
	}

	public static class NumberUtil
	{
		public static decimal Val( string s, string decSep )
		{
			s = StringUtil.Trim(s);
			if ( !String.IsNullOrEmpty(decSep) && decSep != "." )
				s = s.Replace(decSep, ".");
			decimal d;
			return Decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
		}
	}

	public static class DateTimeUtil
	{
		public static DateTime ResetTime( DateTime d ) { return d.Date; }
		public static DateTime Today( IGxContext context ) { return DateTime.Today; }
		public static DateTime Now( IGxContext context ) { return new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond); }
		public static DateTime NowMS( IGxContext context ) { return new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond * TimeSpan.TicksPerMillisecond); }
		public static int Year( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Year; }
		public static int Month( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Month; }
		public static int Day( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Day; }

		// A date as a URL parameter: yyyyMMdd (empty date: blank).
		public static string FormatDateParm( DateTime d )
		{
			return d == DateTime.MinValue ? "" : d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
		}
	}

	// context.localUtil: formats of the application's language (day/month/year).
	public class LocalUtil
	{
		static readonly CultureInfo inv = CultureInfo.InvariantCulture;
		static readonly string[] dateFormats = { "dd/MM/yy", "dd/MM/yyyy", "d/M/yy", "d/M/yyyy", "yyyy-MM-dd" };
		static readonly string[] timeFormats = { "dd/MM/yyyy HH:mm:ss.fff", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yy HH:mm:ss", "dd/MM/yy HH:mm", "dd/MM/yyyy", "dd/MM/yy", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss" };

		/// <summary>
		/// picture is ignored in this stub and the value comes back unchanged. GeneXus applies the
		/// picture, so for example "@!" upper-cases the text.
		/// </summary>
		public string Format( string value, string picture )
		{
			return value ?? "";
		}

		public string Format( DateTime value, string picture )
		{
			if ( value == DateTime.MinValue )
				return "";
			return value.ToString(picture == "99/99/9999" ? "dd/MM/yyyy" : "dd/MM/yy", inv);
		}

		/// <summary>
		/// fmt is ignored in this stub, which always writes day/month/two-digit year. In GeneXus,
		/// fmt chooses the order of day, month and year.
		/// </summary>
		public string DToC( DateTime value, int fmt, string sep )
		{
			return value == DateTime.MinValue ? "" : value.ToString("dd'" + sep + "'MM'" + sep + "'yy", inv);
		}

		public string TToC( DateTime value, int dateLen, int timeLen, int ampm, int fmt, string dsep, string tsep, string sep )
		{
			if ( value == DateTime.MinValue )
				return "";
			string f = "dd'" + dsep + "'MM'" + dsep + "'" + (dateLen >= 10 ? "yyyy" : "yy");
			if ( timeLen > 0 )
				f += "'" + sep + "'HH'" + tsep + "'mm" + (timeLen >= 8 ? "'" + tsep + "'ss" : "") + (timeLen >= 12 ? ".fff" : "");
			return value.ToString(f, inv);
		}

		public DateTime CToD( string value, int fmt )
		{
			DateTime d;
			return DateTime.TryParseExact(StringUtil.Trim(value), dateFormats, inv, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
		}

		public DateTime CToT( string value )
		{
			DateTime d;
			return DateTime.TryParseExact(StringUtil.Trim(value), timeFormats, inv, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
		}

		// Number typed by the user: thousands separator dropped, decimal separator read.
		public decimal CToN( string value, string decSep, string thousandSep )
		{
			string s = StringUtil.Trim(value);
			if ( !String.IsNullOrEmpty(thousandSep) )
				s = s.Replace(thousandSep, "");
			return NumberUtil.Val(s, decSep);
		}
	}
}
