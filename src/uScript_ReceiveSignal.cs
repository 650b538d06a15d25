using UnityEngine;

/// <summary>
/// Graph entry point that fires only for signals with no data addressed to this node's own game
/// object.
/// </summary>
[NodePath( "Events/Signals" )]
[NodeCopyright( "Copyright 2014 by Example Studio LLC" )]
[NodeToolTip( "Receives a signal from a Send Signal node and continues execution." )]
[FriendlyName( "Receive Signal", "Receives a signal from a Send Signal node and continues execution." )]
public class uScript_ReceiveSignal : uScriptEvent
{
	public delegate void uScriptEventHandler( object sender, ReceiveSignalEventArgs args );

	public class ReceiveSignalEventArgs : System.EventArgs
	{
		public ReceiveSignalEventArgs( string signal )
		{
			m_Signal = signal;
		}

		[ SocketState( true, false ) ]
		[ FriendlyName( "Signal", "The name of the signal." ) ]
		public string Signal
		{
			get { return m_Signal; }
		}

		private string m_Signal;
	}

	[ FriendlyName( "Receive Signal" ) ]
	public event uScriptEventHandler OnReceiveSignal;

	/// <summary>
	/// A null target is ignored rather than treated as a broadcast. The signal name is passed
	/// through unfiltered, so every signal with no data sent to this object fires the event.
	/// </summary>
	public void OnIncomingSignal( GameObject o, string name )
	{
		if ( o != null && o.gameObject == gameObject ) // Is this a signal for us?
		{
			if ( OnReceiveSignal != null )
				OnReceiveSignal( this, new ReceiveSignalEventArgs( name ) );
		}
	}
}
