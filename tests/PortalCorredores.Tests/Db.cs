using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Utils;

namespace PortalCorredores.Tests
{
	// Reads and writes the data stores that the running program uses (var/data), through the data layer.
	static class Db
	{
		public static readonly string Var = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../var"));

		public static object Scalar( string store, string sql )
		{
			var context = new GxContext();
			try
			{
				using ( var cmd = ((GxDataStore)context.GetDataStore(store)).CreateCommand(sql) )
				{
					object value = cmd.ExecuteScalar();
					// A database null comes back as null.
					return value is DBNull ? null : value;
				}
			}
			finally
			{
				context.CloseConnections();
			}
		}

		// A ticket as the OTRS stand-in keeps it.
		public static Dictionary<string, object> Ticket( int id )
		{
			// Single throws unless exactly one ticket has this TicketID.
			return ((object[])GxJson.Deserialize(File.ReadAllText(Path.Combine(Var, "otrs/tickets.json")))).Cast<Dictionary<string, object>>().Single(t => (int)t["TicketID"] == id);
		}

		public static void Exec( string store, string sql )
		{
			var context = new GxContext();
			var ds = (GxDataStore)context.GetDataStore(store);
			ds.BeginWrite();
			using ( var cmd = ds.CreateCommand(sql) )
				cmd.ExecuteNonQuery();
			context.CloseConnections();
		}
	}
}
