// Stand-in for the GeneXus runtime (GxClasses): the data-access API (data stores, cursors, parameters),
// written from what this project's generated procedures call. The SQLite work is in DataSqlite.cs.
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Data
{
	public enum GXType { Int16, Int32, Int64, Number, Decimal, Boolean, Char, VarChar, LongVarChar, NChar, NVarChar, Date, DateTime, DateTime2 }

	public interface IGxDataStore
	{
		string Name { get; }
		SmartCacheProvider SmartCacheProvider { get; }
	}
}

namespace GeneXus.Cache
{
	// Records when a table was last changed; nothing is cached.
	public class SmartCacheProvider
	{
		static readonly ConcurrentDictionary<string, DateTime> updated = new ConcurrentDictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);
		public void SetUpdated( string table ) { updated[table] = DateTime.Now; }
		public DateTime LastUpdated( string table ) { DateTime d; return updated.TryGetValue(table, out d) ? d : DateTime.MinValue; }
	}
}

namespace GeneXus.Data.NTier
{
	[Flags]
	public enum GxErrorMask { GX_NOMASK = 0, GX_MASKNOTFOUND = 1, GX_MASKDUPKEY = 2, GX_MASKLOOPLOCK = 4, GX_MASKOBJEXIST = 8, GX_MASKFOREIGNKEY = 16 }

	public enum GxCacheFrequency { OFF = 0 }

	public static class DataStoreUtil
	{
		// Data stores are opened lazily (GxContext.GetDataStore, then the first cursor that runs on them).
		public static void LoadDataStores( IGxContext context ) { }
	}

	public class ParDef
	{
		public string Name; public GXType Type; public int Length, Decimals;
		public ParDef( string name, GXType type, int length, int decimals ) { Name = name; Type = type; Length = length; Decimals = decimals; }
	}

	public class CursorDef
	{
		public string Name, Stmt;
		public bool IsSelect;
		public GxErrorMask ErrMask;
		public Object[] Parms;   // ParDef entries, or Object[] {"@name", SqlDbType, len, dec} entries
		public int BlockSize;
		public bool IsForFirst;

		/// <summary>
		/// This stub keeps none of current, hold, parent, cacheFrequency or hasNested, so these
		/// flags have no effect on how its cursors run.
		/// </summary>
		public CursorDef( string name, string stmt, bool current, GxErrorMask errMask, bool hold, IDataStoreHelper parent, Object[] parms, int blockSize, GxCacheFrequency cacheFrequency, bool hasNested, bool isForFirst )
		{
			Name = name; Stmt = stmt; IsSelect = true; ErrMask = errMask; Parms = parms ?? new Object[0]; BlockSize = blockSize; IsForFirst = isForFirst;
		}

		public CursorDef( string name, string stmt, GxErrorMask errMask, Object[] parms )
		{
			Name = name; Stmt = stmt; IsSelect = false; ErrMask = errMask; Parms = parms ?? new Object[0];
		}

		static readonly Regex unsupported = new Regex(@"WITH\s*\(\s*(UPDLOCK|NOLOCK)\s*\)|\bNO\s+LOCK\b|\bOPTIMIZE\s+FOR\s+\d+\s+ROWS?\b", RegexOptions.IgnoreCase);
		// The generated T-SQL minus what SQLite rejects.
		public string SqliteStmt { get { return unsupported.Replace(Stmt, " ").Trim(); } }
	}

	public interface IFieldGetter
	{
		short getShort( int i );
		int getInt( int i );
		long getLong( int i );
		decimal getDecimal( int i );
		double getDouble( int i );
		bool getBool( int i );
		string getString( int i, int size );
		string getVarchar( int i );
		string getLongVarchar( int i );
		DateTime getGXDate( int i );
		DateTime getGXDateTime( int i );
		DateTime getGXDateTime( int i, bool hasMilliseconds );
		bool wasNull( int i );
	}

	public interface IFieldSetter
	{
		void SetParameter( int i, short v );
		void SetParameter( int i, int v );
		void SetParameter( int i, long v );
		void SetParameter( int i, decimal v );
		void SetParameter( int i, double v );
		void SetParameter( int i, bool v );
		void SetParameter( int i, string v );
		void SetParameter( int i, DateTime v );
		void SetParameterDatetime( int i, DateTime v );
		void SetParameterDatetime( int i, DateTime v, bool hasMilliseconds );
		void SetParameterDate( int i, DateTime v );
		void setNull( int i, SqlDbType type );
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, Object[] buf );
		void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
		string getDataStoreName( );
	}

	// Defaults for helpers that declare only getCursors. Parameters a helper does not bind
	// are bound by position by the cursor (see SqliteFieldSetter.BindByPosition).
	public class DataStoreHelperBase
	{
		public void getResults( int cursor, IFieldGetter rslt, Object[] buf ) { }
		public void setParameters( int cursor, IFieldSetter stmt, Object[] parms ) { }
		public string getDataStoreName( ) { return "Default"; }
	}

	public interface IDataStoreProvider
	{
		void execute( int cursor, Object[] parms );
		void readNext( int cursor );
		int getStatus( int cursor );
		void close( int cursor );
	}

	public interface ICursor
	{
		int Status { get; }
	}

	public abstract class Cursor : ICursor
	{
		public CursorDef Def;
		protected int status;
		public int Status { get { return status; } }
		protected Cursor( CursorDef def ) { Def = def; }

		protected Mono.Data.Sqlite.SqliteCommand Prepare( GxDataStore ds, IDataStoreHelper helper, int cursor, Object[] parms )
		{
			var cmd = ds.CreateCommand(Def.SqliteStmt);
			var setter = new SqliteFieldSetter(cmd, Def);
			helper.setParameters(cursor, setter, parms);
			if ( setter.Count == 0 )
				setter.BindByPosition(parms);
			return cmd;
		}

		public abstract void Execute( GxDataStore ds, IDataStoreHelper helper, int cursor, Object[] parms, Object[] buf );
		public virtual void ReadNext( ) { }
		public abstract void Close( );
	}

	public class ForEachCursor : Cursor
	{
		Mono.Data.Sqlite.SqliteCommand cmd;
		Mono.Data.Sqlite.SqliteDataReader reader;
		IDataStoreHelper helper; int cursor; Object[] buf;

		public ForEachCursor( CursorDef def ) : base(def) { }

		public override void Execute( GxDataStore ds, IDataStoreHelper helper, int cursor, Object[] parms, Object[] buf )
		{
			Close();
			this.helper = helper; this.cursor = cursor; this.buf = buf;
			try
			{
				cmd = Prepare(ds, helper, cursor, parms);
				reader = cmd.ExecuteReader();
			}
			catch ( Exception e )
			{
				Close();
				throw new DataException("Cursor " + Def.Name + " (" + ds.Name + "): " + e.Message, e);
			}
			ReadNext();
		}

		public override void ReadNext( )
		{
			if ( reader != null && reader.Read() )
			{
				helper.getResults(cursor, new SqliteFieldGetter(reader), buf);
				status = 0;
			}
			else
			{
				status = 101;
				Close();
			}
		}

		public override void Close( )
		{
			if ( reader != null ) { reader.Dispose(); reader = null; }
			if ( cmd != null ) { cmd.Dispose(); cmd = null; }
		}
	}

	public class UpdateCursor : Cursor
	{
		public UpdateCursor( CursorDef def ) : base(def) { }

		public override void Execute( GxDataStore ds, IDataStoreHelper helper, int cursor, Object[] parms, Object[] buf )
		{
			ds.BeginWrite();
			using ( var cmd = Prepare(ds, helper, cursor, parms) )
			{
				try
				{
					cmd.ExecuteNonQuery();
					status = 0;
				}
				catch ( Mono.Data.Sqlite.SqliteException e ) when ( e.ErrorCode == Mono.Data.Sqlite.SQLiteErrorCode.Constraint )
				{
					Console.Error.WriteLine("Cursor " + Def.Name + " (" + ds.Name + "): " + e.Message);
					status = 1;
				}
			}
		}

		public override void Close( ) { }
	}

	public class DataStoreProvider : IDataStoreProvider
	{
		IGxContext context; IDataStoreHelper helper; Object[][] buffers; ICursor[] cursors; GxDataStore ds;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] resultBuffers )
		{
			this.context = context; this.helper = helper; buffers = resultBuffers ?? new Object[0][];
			cursors = helper.getCursors() ?? new ICursor[0];
		}

		Cursor CursorAt( int cursor ) { return (Cursor)cursors[cursor]; }

		public void execute( int cursor, Object[] parms )
		{
			if ( ds == null )
				ds = (GxDataStore)context.GetDataStore(helper.getDataStoreName());
			Object[] buf = cursor < buffers.Length && buffers[cursor] != null ? buffers[cursor] : new Object[0];
			CursorAt(cursor).Execute(ds, helper, cursor, parms ?? new Object[0], buf);
		}

		public void readNext( int cursor ) { CursorAt(cursor).ReadNext(); }
		public int getStatus( int cursor ) { return CursorAt(cursor).Status; }
		public void close( int cursor ) { CursorAt(cursor).Close(); }
	}
}
