/*
 * Returns the current date and time from DateTimeUtil.Now for the context, with no database access
 * even though the parameterless constructor loads the data stores. execute gives the value through
 * its out parameter and executeUdp as a return value; executeSubmit runs the read on a new
 * instance queued to the thread pool.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Threading;

namespace GeneXus.Programs {
public class prcgetfechahora : GXProcedure
{
	public prcgetfechahora( )
	{
		context = new GxContext( ) ;
		DataStoreUtil.LoadDataStores( context);
		IsMain = true ;
		context.SetDefaultTheme("WorkWithPlusTheme");
	}

	public prcgetfechahora( IGxContext context )
	{
		this.context = context;
		IsMain = false;
	}

	public void release( )
	{
	}

	public void execute( out DateTime aP0_FechaHora )
	{
		this.AV8FechaHora = DateTime.MinValue ;
		initialize();
		executePrivate();
		aP0_FechaHora=this.AV8FechaHora;
	}

	public DateTime executeUdp( )
	{
		// The field aP0_FechaHora only receives the out argument; the value returned is
		// AV8FechaHora, which execute has just filled.
		execute(out aP0_FechaHora);
		return AV8FechaHora ;
	}

	public void executeSubmit( out DateTime aP0_FechaHora )
	{
		prcgetfechahora objprcgetfechahora;
		objprcgetfechahora = new prcgetfechahora();
		objprcgetfechahora.AV8FechaHora = DateTime.MinValue ;
		objprcgetfechahora.context.SetSubmitInitialConfig(context);
		objprcgetfechahora.initialize();
		ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprcgetfechahora);
		aP0_FechaHora=this.AV8FechaHora;
	}

	private void executePrivateCatch( object stateInfo )
	{
		try
		{
			((prcgetfechahora)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("Upgrades for Test", e);
			throw ;
		}
	}

	void executePrivate( )
	{
		AV8FechaHora = DateTimeUtil.Now( context);
		// cleanup ends with exitApplication, and it closes connections only for a main instance.
		cleanup();
	}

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
	/// Nothing needs setting here beyond clearing Gx_err.
	/// </summary>
	public override void initialize( )
	{
		/* GeneXus formulas. */
		context.Gx_err = 0;
	}

	protected DateTime AV8FechaHora ;
	protected DateTime aP0_FechaHora ;
}

}
