// Stand-in for the GeneXus runtime (GxClasses): the data stores on SQLite (Mono.Data.Sqlite), written from
// what this project's generated procedures call. One file per data store: <DataFolder>/<Name>.db, created
// from the embedded resource "<Name>.sql" when missing. Each GxContext has one connection per data store.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using Mono.Data.Sqlite;

namespace GeneXus.Data.ADO
{
	// A data store of one GxContext: its SQLite connection (opened on first use) and its transaction
	// (begun on the first write, so that reads take no lasting lock; ended by Commit / Rollback / Close).
	public class GxDataStore : IGxDataStore
	{
		SqliteConnection conn;
		SqliteTransaction tx;
		public string Name { get; private set; }
		public SmartCacheProvider SmartCacheProvider { get; private set; }

		public GxDataStore( string name ) { Name = name; SmartCacheProvider = new SmartCacheProvider(); }

		// WAL: readers and the writer do not block each other (web host and tests share the files). Every
		// connection to these files must say so: Mono.Data.Sqlite otherwise sets journal_mode=Delete on open.
		public static string ConnectionString( string file ) { return "Data Source=" + file + ";Journal Mode=WAL"; }

		public SqliteConnection Connection
		{
			get
			{
				if ( conn == null )
				{
					string file = GeneXus.Reorg.SqliteReorg.CreateIfMissing(Name);
					conn = new SqliteConnection(ConnectionString(file));
					conn.Open();
					using ( var cmd = conn.CreateCommand() )
					{
						cmd.CommandText = "PRAGMA busy_timeout=5000";
						cmd.ExecuteNonQuery();
					}
				}
				return conn;
			}
		}

		public SqliteCommand CreateCommand( string sql )
		{
			var cmd = Connection.CreateCommand();
			cmd.CommandText = sql;
			cmd.Transaction = tx;
			return cmd;
		}

		public void BeginWrite( )
		{
			if ( tx == null )
				tx = Connection.BeginTransaction();
		}

		public void Commit( )
		{
			if ( tx != null ) { var t = tx; tx = null; t.Commit(); t.Dispose(); }
		}

		public void Rollback( )
		{
			if ( tx != null ) { var t = tx; tx = null; t.Rollback(); t.Dispose(); }
		}

		public void Close( )
		{
			try { Commit(); }
			finally { if ( conn != null ) { conn.Dispose(); conn = null; } }
		}
	}
}

namespace GeneXus.Data.NTier.ADO
{
	static class SqliteValues
	{
		internal const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";
		static readonly string[] formats = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd", "MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy" };

		internal static DateTime ToDateTime( object v )
		{
			if ( v is DateTime ) return (DateTime)v;
			DateTime d;
			string s = v as string;
			if ( s != null && DateTime.TryParseExact(s.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ) return d;
			return DateTime.MinValue;
		}

		internal static decimal ToDecimal( object v )
		{
			if ( v == null ) return 0;
			if ( v is bool ) return (bool)v ? 1 : 0;
			if ( v is DateTime ) return 0;
			decimal d;
			if ( v is string ) return decimal.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
			try { return Convert.ToDecimal(v, CultureInfo.InvariantCulture); } catch ( OverflowException ) { return 0; }
		}
	}

	// Reads the current row of a cursor; columns count from 1.
	public class SqliteFieldGetter : IFieldGetter
	{
		SqliteDataReader r;
		bool[] nulls;
		public SqliteFieldGetter( SqliteDataReader reader ) { r = reader; nulls = new bool[reader.FieldCount + 1]; }

		object Value( int i )
		{
			object v;
			try { v = r.GetValue(i - 1); }
			catch ( FormatException ) { v = null; }   // a DATETIME column holding text that is no date
			bool isNull = v == null || v is DBNull;
			if ( i < nulls.Length ) nulls[i] = isNull;
			return isNull ? null : v;
		}

		public short getShort( int i ) { return (short)SqliteValues.ToDecimal(Value(i)); }
		public int getInt( int i ) { return (int)SqliteValues.ToDecimal(Value(i)); }
		public long getLong( int i ) { return (long)SqliteValues.ToDecimal(Value(i)); }
		public decimal getDecimal( int i ) { return SqliteValues.ToDecimal(Value(i)); }
		public double getDouble( int i ) { return (double)SqliteValues.ToDecimal(Value(i)); }

		public bool getBool( int i )
		{
			object v = Value(i);
			if ( v is bool ) return (bool)v;
			string s = v as string;
			if ( s != null ) { s = s.Trim().ToLowerInvariant(); return s == "true" || s == "s" || s == "y" || SqliteValues.ToDecimal(s) != 0; }
			return SqliteValues.ToDecimal(v) != 0;
		}

		public string getString( int i, int size )
		{
			object v = Value(i);
			if ( v == null ) return "";
			if ( v is DateTime ) return ((DateTime)v).ToString(SqliteValues.DateTimeFormat, CultureInfo.InvariantCulture);
			if ( v is bool ) return (bool)v ? "1" : "0";
			return Convert.ToString(v, CultureInfo.InvariantCulture);
		}

		public string getVarchar( int i ) { return getString(i, 0); }
		public string getLongVarchar( int i ) { return getString(i, 0); }
		public DateTime getGXDate( int i ) { return getGXDateTime(i, false).Date; }
		public DateTime getGXDateTime( int i ) { return getGXDateTime(i, false); }

		public DateTime getGXDateTime( int i, bool hasMilliseconds )
		{
			object v = Value(i);
			DateTime d = v == null ? DateTime.MinValue : SqliteValues.ToDateTime(v);
			return hasMilliseconds ? d : d.AddTicks(-(d.Ticks % TimeSpan.TicksPerSecond));
		}

		public bool wasNull( int i ) { return i < nulls.Length && nulls[i]; }
	}

	// Binds a cursor's parameters. Ordinal i (1-based) names the i-th entry of the cursor's parameter list:
	// Object[] {"@name", SqlDbType, len, dec} (T-SQL cursors) or ParDef (":name" in the statement).
	public class SqliteFieldSetter : IFieldSetter
	{
		SqliteCommand cmd;
		CursorDef def;
		public int Count { get; private set; }
		public SqliteFieldSetter( SqliteCommand cmd, CursorDef def ) { this.cmd = cmd; this.def = def; }

		string NameOf( int idx )
		{
			object p = idx < def.Parms.Length ? def.Parms[idx] : null;
			string name = p is ParDef ? ((ParDef)p).Name : p is Object[] ? Convert.ToString(((Object[])p)[0]) : "p" + (idx + 1);
			if ( name.StartsWith("@") || name.StartsWith(":") || name.StartsWith("$") )
				return name;
			return def.Stmt.Contains("@" + name) ? "@" + name : ":" + name;
		}

		// DateTime.MinValue is the empty date: stored as NULL. bool as 0/1; dates and times as text
		// 'yyyy-MM-dd HH:mm:ss.fff' (a date with time 00:00:00.000), as the SQL scripts store them.
		static object ToDb( object v )
		{
			if ( v == null ) return DBNull.Value;
			if ( v is bool ) return (bool)v ? 1L : 0L;
			if ( v is DateTime )
			{
				DateTime d = (DateTime)v;
				if ( d == DateTime.MinValue ) return DBNull.Value;
				return d.ToString(SqliteValues.DateTimeFormat, CultureInfo.InvariantCulture);
			}
			if ( v is decimal )
			{
				decimal m = (decimal)v;
				return m == decimal.Truncate(m) && m >= long.MinValue && m <= long.MaxValue ? (object)(long)m : (double)m;
			}
			if ( v is short || v is int || v is byte ) return Convert.ToInt64(v);
			return v;
		}

		void Bind( int idx, object value )
		{
			string name = NameOf(idx);
			object v = ToDb(value);
			if ( cmd.Parameters.Contains(name) )
				cmd.Parameters[name].Value = v;
			else
				cmd.Parameters.Add(new SqliteParameter(name, v));
			Count++;
		}

		public void SetParameter( int i, short v ) { Bind(i - 1, v); }
		public void SetParameter( int i, int v ) { Bind(i - 1, v); }
		public void SetParameter( int i, long v ) { Bind(i - 1, v); }
		public void SetParameter( int i, decimal v ) { Bind(i - 1, v); }
		public void SetParameter( int i, double v ) { Bind(i - 1, v); }
		public void SetParameter( int i, bool v ) { Bind(i - 1, v); }
		public void SetParameter( int i, string v ) { Bind(i - 1, v); }
		public void SetParameter( int i, DateTime v ) { Bind(i - 1, v); }
		public void SetParameterDatetime( int i, DateTime v ) { Bind(i - 1, v); }
		public void SetParameterDatetime( int i, DateTime v, bool hasMilliseconds ) { Bind(i - 1, v); }
		public void SetParameterDate( int i, DateTime v ) { Bind(i - 1, v.Date); }
		public void setNull( int i, SqlDbType type ) { Bind(i - 1, null); }

		// For cursors whose helper binds nothing: parms[i] goes with Parms[i]; an entry that repeats the
		// name of the one before it carries the value, and the parms entry before it is its null flag.
		public void BindByPosition( Object[] parms )
		{
			int n = Math.Min(parms.Length, def.Parms.Length);
			for ( int i = 0; i < n; i++ )
			{
				string name = NameOf(i);
				if ( i + 1 < n && NameOf(i + 1) == name )
					continue;
				if ( i > 0 && NameOf(i - 1) == name )
					Bind(i, parms[i - 1] is bool && (bool)parms[i - 1] ? null : parms[i]);
				else
					Bind(i, parms[i]);
			}
		}
	}
}

namespace GeneXus.Reorg
{
	// Creates a data store's SQLite file from its SQL script when the file is missing.
	public static class SqliteReorg
	{
		static readonly object sync = new object();

		public static string DataFile( string name )
		{
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GeneXus.Configuration.Config.GetValue("DataFolder", "data"));
			return Path.Combine(Path.GetFullPath(folder), name + ".db");
		}

		// The embedded resource "<Name>.sql" of a loaded assembly, else the file <DataFolder>/<Name>.sql.
		public static string Script( string name )
		{
			string res = name + ".sql";
			foreach ( var asm in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic) )
			{
				string found;
				try { found = asm.GetManifestResourceNames().FirstOrDefault(n => string.Equals(n, res, StringComparison.OrdinalIgnoreCase)); }
				catch ( Exception ) { continue; }
				if ( found != null )
					using ( var reader = new StreamReader(asm.GetManifestResourceStream(found)) )
						return reader.ReadToEnd();
			}
			string file = Path.Combine(Path.GetDirectoryName(DataFile(name)), res);
			if ( File.Exists(file) )
				return File.ReadAllText(file);
			throw new FileNotFoundException("No SQL script '" + res + "' for data store " + name + " (embedded resource or " + file + ")");
		}

		public static string CreateIfMissing( string name )
		{
			string file = DataFile(name);
			if ( File.Exists(file) )
				return file;
			lock ( sync )
			{
				if ( File.Exists(file) )
					return file;
				string script = Script(name);
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				// Built aside and moved in place, so that another process never opens a half-made file.
				string tmp = file + "." + Guid.NewGuid().ToString("N") + ".tmp";
				try
				{
					using ( var conn = new SqliteConnection(GeneXus.Data.ADO.GxDataStore.ConnectionString(tmp)) )
					{
						conn.Open();
						using ( var tx = conn.BeginTransaction() )
						using ( var cmd = conn.CreateCommand() )
						{
							cmd.Transaction = tx;
							cmd.CommandText = script;
							cmd.ExecuteNonQuery();
							tx.Commit();
						}
					}
					if ( !File.Exists(file) )
						File.Move(tmp, file);
				}
				catch ( IOException ) when ( File.Exists(file) ) { }   // another process made it first
				finally
				{
					foreach ( string f in new[] { tmp, tmp + "-wal", tmp + "-shm", tmp + "-journal" } )
						if ( File.Exists(f) ) File.Delete(f);
				}
			}
			return file;
		}
	}
}

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		IGxDataStore GetDataStore( string name );
		void CommitDataStores( string callerName, GeneXus.Data.NTier.IDataStoreProvider dsp );
		void CommitDataStores( );
		void RollbackDataStores( );
		void CloseConnections( );
	}

	public partial class GxContext
	{
		readonly Dictionary<string, GxDataStore> dataStores = new Dictionary<string, GxDataStore>(StringComparer.OrdinalIgnoreCase);

		public IGxDataStore GetDataStore( string name )
		{
			GxDataStore ds;
			if ( !dataStores.TryGetValue(name, out ds) )
				dataStores[name] = ds = new GxDataStore(name);
			return ds;
		}

		public void CommitDataStores( string callerName, GeneXus.Data.NTier.IDataStoreProvider dsp ) { CommitDataStores(); }
		public void CommitDataStores( ) { foreach ( var ds in dataStores.Values ) ds.Commit(); }
		public void RollbackDataStores( ) { foreach ( var ds in dataStores.Values ) ds.Rollback(); }

		public void CloseConnections( )
		{
			foreach ( var ds in dataStores.Values ) ds.Close();
		}
	}
}
