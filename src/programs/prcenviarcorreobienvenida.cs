/*
 * Sends an account-activation welcome email to one address and, if the send succeeds, marks the
 * matching PCCorredor row as welcomed. The public entry points copy their inputs into fields.
 * `initialize` then resets state and builds the data-store providers, and `executePrivate` does
 * the work. It reads two stored text templates and puts the key into the URL template and the URL
 * into the body template. It passes the result to the mail procedure and, when no error comes
 * back, locks, updates and commits the row. The three helper classes supply cursors per data
 * store, and only the Default one defines any: a locking select and an update.
 */
using GeneXus.Reorg;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data;
using GeneXus.Data.NTier.ADO;
using System;
using System.Data;
using System.Threading;
using GeneXus.Programs;

namespace GeneXus.Programs {
public class prcenviarcorreobienvenida : GXProcedure
{
	/// <summary>
	/// Creates its own context and loads the data stores; IsMain is true so cleanup closes the
	/// connections this instance opened.
	/// </summary>
	public prcenviarcorreobienvenida( )
	{
		context = new GxContext( ) ;
		DataStoreUtil.LoadDataStores( context);

		dsSC3 = context.GetDataStore("SC3");
		dsSOF = context.GetDataStore("SOF");
		dsDefault = context.GetDataStore("Default");
		IsMain = true ;
		context.SetDefaultTheme("WorkWithPlusTheme");
	}

	/// <summary>
	/// Runs inside a caller's context; IsMain is false so cleanup leaves the caller's connections
	/// open.
	/// </summary>
	public prcenviarcorreobienvenida( IGxContext context )
	{
		this.context = context;
		IsMain = false;
		dsSC3 = context.GetDataStore("SC3");
		dsSOF = context.GetDataStore("SOF");
		dsDefault = context.GetDataStore("Default");
	}

	public void release( )
	{
	}

	/// <summary>
	/// The outputs start as false and empty and receive whatever executePrivate leaves in the
	/// fields. initialize must run first because it creates the recipient collections and the
	/// providers that executePrivate uses.
	/// </summary>
	public void execute( long aP0_PCCorredorId ,
			string aP1_SecUserMail ,
			string aP2_Key ,
			GXBaseCollection<SdtWS_AmazonarchivosAdjuntos> aP3_WS_AmazonarchivosAdjuntos ,
			out bool aP4_HasError ,
			out string aP5_MensajeError )
	{
		this.AV24PCCorredorId = aP0_PCCorredorId;
		this.AV21SecUserMail = aP1_SecUserMail;
		this.AV22Key = aP2_Key;
		this.AV18WS_AmazonarchivosAdjuntos = aP3_WS_AmazonarchivosAdjuntos;
		this.AV19HasError = false ;
		this.AV20MensajeError = "" ;
		initialize();
		executePrivate();
		aP4_HasError=this.AV19HasError;
		aP5_MensajeError=this.AV20MensajeError;
	}

	/// <summary>
	/// Same as execute but hands the error message back as the return value instead of a second out
	/// parameter.
	/// </summary>
	public string executeUdp( long aP0_PCCorredorId ,
			string aP1_SecUserMail ,
			string aP2_Key ,
			GXBaseCollection<SdtWS_AmazonarchivosAdjuntos> aP3_WS_AmazonarchivosAdjuntos ,
			out bool aP4_HasError )
	{
		execute(aP0_PCCorredorId, aP1_SecUserMail, aP2_Key, aP3_WS_AmazonarchivosAdjuntos, out aP4_HasError, out aP5_MensajeError);
		return AV20MensajeError ;
	}

	/// <summary>
	/// Builds a separate instance with its own context, copies the submit configuration, and queues
	/// executePrivateCatch on the thread pool. It returns at once, so the out values are read from
	/// this instance's fields and do not wait for the queued run.
	/// </summary>
	public void executeSubmit( long aP0_PCCorredorId ,
			string aP1_SecUserMail ,
			string aP2_Key ,
			GXBaseCollection<SdtWS_AmazonarchivosAdjuntos> aP3_WS_AmazonarchivosAdjuntos ,
			out bool aP4_HasError ,
			out string aP5_MensajeError )
	{
		prcenviarcorreobienvenida objprcenviarcorreobienvenida;
		objprcenviarcorreobienvenida = new prcenviarcorreobienvenida();
		objprcenviarcorreobienvenida.AV24PCCorredorId = aP0_PCCorredorId;
		objprcenviarcorreobienvenida.AV21SecUserMail = aP1_SecUserMail;
		objprcenviarcorreobienvenida.AV22Key = aP2_Key;
		objprcenviarcorreobienvenida.AV18WS_AmazonarchivosAdjuntos = aP3_WS_AmazonarchivosAdjuntos;
		objprcenviarcorreobienvenida.AV19HasError = false ;
		objprcenviarcorreobienvenida.AV20MensajeError = "" ;
		objprcenviarcorreobienvenida.context.SetSubmitInitialConfig(context);
		objprcenviarcorreobienvenida.initialize();
		ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprcenviarcorreobienvenida);
		aP4_HasError=this.AV19HasError;
		aP5_MensajeError=this.AV20MensajeError;
	}

	/// <summary>
	/// Runs on a pool thread; logs any exception to the event log before rethrowing it.
	/// </summary>
	private void executePrivateCatch( object stateInfo )
	{
		try
		{
			((prcenviarcorreobienvenida)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("Upgrades for Test", e);
			throw e;
		}
	}

	void executePrivate( )
	{
		// GXt_dtime1 is a scratch out slot; prcgetfechahora fills it with the current date-time
		// and ResetTime drops the time part, so AV8FechaHoy holds only the date.
		GXt_dtime1 = (DateTime)(DateTimeUtil.ResetTime(AV8FechaHoy));
		new prcgetfechahora(context ).execute( out  GXt_dtime1) ;
		AV8FechaHoy = (DateTime)(DateTimeUtil.ResetTime(GXt_dtime1));
		AV9Mes = (short)(DateTimeUtil.Month( AV8FechaHoy));
		AV10Dia = (short)(DateTimeUtil.Day( AV8FechaHoy));
		AV11Sufijo = context.localUtil.Format( AV8FechaHoy, "99/99/99");
		AV11Sufijo = StringUtil.StringReplace( AV11Sufijo, "/", "-");
		AV11Sufijo = StringUtil.StringReplace( AV11Sufijo, ":", "_");
		// The recipient list gets exactly one address; the CC list stays the empty collection
		// created in initialize.
		AV13CollectionDestinoCorreos.Add(AV21SecUserMail, 0);
		AV27Fechahoyformat = context.localUtil.Format( AV8FechaHoy, "99/99/99");
		AV16Subject = "Activar cuenta para portal corredores";
		GXt_char2 = AV12url;
		// Both templates live under the same parameter group; the key fills the first placeholder
		// of the URL template and the other eight arguments are empty strings.
		new prcobtenerparametro(context ).execute(  "RECUPERAR_CONTRASEÑA",  "URL_ACTIVAR_CUENTA", out  GXt_char2) ;
		AV12url = StringUtil.Format( GXt_char2, AV22Key, "", "", "", "", "", "", "", "");
		GXt_char2 = AV23Body;
		new prcobtenerparametro(context ).execute(  "RECUPERAR_CONTRASEÑA",  "CORREO_BIENVENIDA", out  GXt_char2) ;
		AV23Body = GXt_char2;
		// The formatted URL fills the first placeholder of the body template, and the same text is
		// sent as both plain and HTML body.
		AV15TextBody = StringUtil.Format( AV23Body, AV12url, "", "", "", "", "", "", "", "");
		AV17HtmlBody = AV15TextBody;
		AV20MensajeError = "";
		new prcenvioemailgx(context).execute(  AV15TextBody,  AV17HtmlBody,  AV16Subject,  AV18WS_AmazonarchivosAdjuntos,  AV13CollectionDestinoCorreos,  AV14CollectionDestinoCorreosCCs, out  AV19HasError, out  AV20MensajeError) ;
		// The database is touched only when the mail procedure reports success; on failure its
		// message is returned and the row is left unchanged.
		if ( ! AV19HasError )
		{
			/* Using cursor P004F2 */
			pr_default.execute(0, new Object[] {AV24PCCorredorId});
			// Status 101 means no row was found; the break means the body runs at most once. An id
			// matching no row skips the update, but the commit still runs.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A31PCCorredorId = P004F2_A31PCCorredorId[0];
				A223CorredorEnvioBienvenida = P004F2_A223CorredorEnvioBienvenida[0];
				n223CorredorEnvioBienvenida = P004F2_n223CorredorEnvioBienvenida[0];
				A222CorredorFechaEnvioBienvenida = P004F2_A222CorredorFechaEnvioBienvenida[0];
				n222CorredorFechaEnvioBienvenida = P004F2_n222CorredorFechaEnvioBienvenida[0];
				// Clearing the null indicators makes setParameters write the values instead of SQL
				// NULL.
				A223CorredorEnvioBienvenida = true;
				n223CorredorEnvioBienvenida = false;
				GXt_dtime1 = A222CorredorFechaEnvioBienvenida;
				// Unlike the date above, this timestamp keeps its time part because no ResetTime
				// is applied.
				new prcgetfechahora(context ).execute(  out GXt_dtime1) ;
				A222CorredorFechaEnvioBienvenida = GXt_dtime1;
				n222CorredorFechaEnvioBienvenida = false;
				/* Using cursor P004F3 */
				pr_default.execute(1, new Object[] {n223CorredorEnvioBienvenida, A223CorredorEnvioBienvenida, n222CorredorFechaEnvioBienvenida, A222CorredorFechaEnvioBienvenida, A31PCCorredorId});
				pr_default.close(1);
				// Tells the Default store's cache provider that PCCorredor has changed after the
				// update.
				dsDefault.SmartCacheProvider.SetUpdated("PCCorredor");
				break;
			}
			pr_default.close(0);
			// Commits the update, which also ends the lock taken by cursor 0.
			context.CommitDataStores("prcenviarcorreobienvenida",pr_default);
		}
		cleanup();
	}

	/// <summary>
	/// Connections are closed only for an instance that created its own context.
	/// </summary>
	public override void cleanup( )
	{
		CloseOpenCursors();
		if ( IsMain )
		{
			context.CloseConnections();
		}
		exitApplication();
	}

	protected void CloseOpenCursors( )
	{
	}

	/// <summary>
	/// The P004F2 arrays are one-element buffers that getResults fills. Their order in the Default
	/// provider's first entry must match the buf indices in getResults case 0, and the second,
	/// empty entry belongs to the update cursor.
	/// </summary>
	public override void initialize( )
	{
		AV8FechaHoy = (DateTime)(DateTime.MinValue);
		AV11Sufijo = "";
		AV13CollectionDestinoCorreos = new GxSimpleCollection<string>();
		AV27Fechahoyformat = "";
		AV16Subject = "";
		AV12url = "";
		AV23Body = "";
		GXt_char2 = "";
		AV15TextBody = "";
		AV17HtmlBody = "";
		AV14CollectionDestinoCorreosCCs = new GxSimpleCollection<string>();
		scmdbuf = "";
		P004F2_A31PCCorredorId = new long[1] ;
		P004F2_A223CorredorEnvioBienvenida = new bool[] {false} ;
		P004F2_n223CorredorEnvioBienvenida = new bool[] {false} ;
		P004F2_A222CorredorFechaEnvioBienvenida = new DateTime[] {DateTime.MinValue} ;
		P004F2_n222CorredorFechaEnvioBienvenida = new bool[] {false} ;
		A222CorredorFechaEnvioBienvenida = (DateTime)(DateTime.MinValue);
		GXt_dtime1 = (DateTime)(DateTime.MinValue);
		pr_sc3 = new DataStoreProvider(context, new prcenviarcorreobienvenida__sc3(),
			new Object[][] {
			}
		);
		pr_sof = new DataStoreProvider(context, new prcenviarcorreobienvenida__sof(),
			new Object[][] {
			}
		);
		pr_default = new DataStoreProvider(context, new prcenviarcorreobienvenida__default(),
			new Object[][] {
				new Object[] {
				P004F2_A31PCCorredorId, P004F2_A223CorredorEnvioBienvenida, P004F2_n223CorredorEnvioBienvenida, P004F2_A222CorredorFechaEnvioBienvenida, P004F2_n222CorredorFechaEnvioBienvenida
				}
				, new Object[] {
				}
			}
		);
		// Clears the context error code before any cursor runs.
		context.Gx_err = 0;
	}

	protected short AV9Mes ;
	protected short AV10Dia ;
	protected long AV24PCCorredorId ;
	protected long A31PCCorredorId ;
	protected string AV27Fechahoyformat ;
	protected string GXt_char2 ;
	protected string scmdbuf ;
	protected DateTime A222CorredorFechaEnvioBienvenida ;
	protected DateTime GXt_dtime1 ;
	protected DateTime AV8FechaHoy ;
	protected bool AV19HasError ;
	protected bool A223CorredorEnvioBienvenida ;
	protected bool n223CorredorEnvioBienvenida ;
	protected bool n222CorredorFechaEnvioBienvenida ;
	protected string AV23Body ;
	protected string AV17HtmlBody ;
	protected string AV21SecUserMail ;
	protected string AV22Key ;
	protected string AV20MensajeError ;
	protected string AV11Sufijo ;
	protected string AV16Subject ;
	protected string AV12url ;
	protected string AV15TextBody ;
	protected IGxDataStore dsSC3 ;
	protected IGxDataStore dsSOF ;
	protected IGxDataStore dsDefault ;
	protected IDataStoreProvider pr_default ;
	protected long[] P004F2_A31PCCorredorId ;
	protected bool[] P004F2_A223CorredorEnvioBienvenida ;
	protected bool[] P004F2_n223CorredorEnvioBienvenida ;
	protected DateTime[] P004F2_A222CorredorFechaEnvioBienvenida ;
	protected bool[] P004F2_n222CorredorFechaEnvioBienvenida ;
	protected bool aP4_HasError ;
	protected string aP5_MensajeError ;
	protected GxSimpleCollection<string> AV13CollectionDestinoCorreos ;
	protected GxSimpleCollection<string> AV14CollectionDestinoCorreosCCs ;
	protected GXBaseCollection<SdtWS_AmazonarchivosAdjuntos> AV18WS_AmazonarchivosAdjuntos ;
	private IDataStoreProvider pr_sc3 ;
	private IDataStoreProvider pr_sof ;
}

/// <summary>
/// Helper for the SC3 store; it defines no cursors and its getResults and setParameters have no
/// cases.
/// </summary>
public class prcenviarcorreobienvenida__sc3 : DataStoreHelperBase, IDataStoreHelper
{
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		};
	}

	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if ( def == null )
		{
			 def = new CursorDef[] {
			};
		}
	}

	public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
	{
		switch ( cursor )
		{
		}
	}

	public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
	{
		switch ( cursor )
		{
		}
	}

	public string getDataStoreName( )
	{
		return "SC3";
	}

}

/// <summary>
/// Helper for the SOF store; like the SC3 one, it defines no cursors.
/// </summary>
public class prcenviarcorreobienvenida__sof : DataStoreHelperBase, IDataStoreHelper
{
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		};
	}

	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if ( def == null )
		{
			 def = new CursorDef[] {
			};
		}
	}

	public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
	{
		switch ( cursor )
		{
		}
	}

	public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
	{
		switch ( cursor )
		{
		}
	}

	public string getDataStoreName( )
	{
		return "SOF";
	}

}

/// <summary>
/// Cursor indices here are the numbers passed to pr_default.execute and close: 0 is the locking
/// select, 1 is the update.
/// </summary>
public class prcenviarcorreobienvenida__default : DataStoreHelperBase, IDataStoreHelper
{
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		 new ForEachCursor(def[0])
		,new UpdateCursor(def[1])
		};
	}

	/// <summary>
	/// Static, so the definitions are built once on the first getCursors call and shared by every
	/// instance.
	/// </summary>
	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if ( def == null )
		{
			Object[] prmP004F2;
			 // The corredor id is bound as a Decimal with precision 10 and scale 0.
			 prmP004F2 = new Object[] {
			new Object[] {"@AV24PCCorredorId",SqlDbType.Decimal,10,0}
			};
			Object[] prmP004F3;
			 // The three entries line up with positions 1 to 3 used in setParameters case 1, with
			 // the id last to match the WHERE clause.
			 prmP004F3 = new Object[] {
			new Object[] {"@CorredorEnvioBienvenida",SqlDbType.Bit,4,0} ,
			new Object[] {"@CorredorFechaEnvioBienvenida",SqlDbType.DateTime2,10,12} ,
			new Object[] {"@PCCorredorId",SqlDbType.Decimal,10,0}
			};
			 def = new CursorDef[] {
					 new CursorDef("P004F2", "SELECT [PCCorredorId], [CorredorEnvioBienvenida], [CorredorFechaEnvioBienvenida] FROM [PCCorredor] WITH (UPDLOCK) WHERE [PCCorredorId] = @AV24PCCorredorId ORDER BY [PCCorredorId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004F2,1, GxCacheFrequency.OFF ,true,true )
				,new CursorDef("P004F3", "UPDATE [PCCorredor] SET [CorredorEnvioBienvenida]=@CorredorEnvioBienvenida, [CorredorFechaEnvioBienvenida]=@CorredorFechaEnvioBienvenida  WHERE [PCCorredorId] = @PCCorredorId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP004F3)
			};
		}
	}

	/// <summary>
	/// Column 1 is the id, and columns 2 and 3 each write a value plus a wasNull flag. Buffer slots
	/// 0 to 4 follow the array order given in initialize.
	/// </summary>
	public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
	{
		switch ( cursor )
		{
			case 0 :
				((long[]) buf[0])[0] = rslt.getLong(1);
				((bool[]) buf[1])[0] = rslt.getBool(2);
				((bool[]) buf[2])[0] = rslt.wasNull(2);
				((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3, true);
				((bool[]) buf[4])[0] = rslt.wasNull(3);
				return;
	}
	}

	public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
	{
		switch ( cursor )
		{
			case 0 :
				stmt.SetParameter(1, (long)parms[0]);
				return;
			case 1 :
				// parms[0] and parms[2] are null indicators. When either is true, SQL NULL is
				// bound in place of the value; executePrivate clears both, so both values are
				// written.
				if ( (bool)parms[0] )
				{
					stmt.setNull( 1 , SqlDbType.Bit );
				}
				else
				{
					stmt.SetParameter(1, (bool)parms[1]);
				}
				if ( (bool)parms[2] )
				{
					stmt.setNull( 2 , SqlDbType.DateTime2 );
				}
				else
				{
					stmt.SetParameterDatetime(2, (DateTime)parms[3], true);
				}
				stmt.SetParameter(3, (long)parms[4]);
				return;
	}
	}

}

}
