/*
 * Turns a GameObject signal addressed to this GameObject into the Receive Signal event.
 * OnIncomingSignal checks the target, then wraps the signal name and carried object in an argument
 * object that exposes them only through getters.
 */
using UnityEngine;

[NodePath( "Events/Signals" )]

[NodeCopyright( "Copyright 2014 by Example Studio LLC" )]
[NodeToolTip( "Receives a signal from a Send Signal (Game Object) node and continues execution." )]
[FriendlyName( "Receive Signal (Game Object)", "Receives a signal from a Send Signal (Game Object) node and continues execution." )]
public class uScript_ReceiveSignalGameObject : uScriptEvent
{
	public delegate void uScriptEventHandler( object sender, ReceiveSignalEventArgs args );

	public class ReceiveSignalEventArgs : System.EventArgs
	{
		public ReceiveSignalEventArgs( string signal, GameObject data )
		{
			m_Signal = signal;
			m_SignalData = data;
		}	
		
		[ SocketState( true, false ) ]
		[ FriendlyName( "Signal", "The name of the signal." ) ]
		public string Signal
		{
			get { return m_Signal; }
		}
		
		[ FriendlyName( "Signal Data", "The variable that was sent with this signal." ) ]
		public GameObject EventData
		{
			get { return m_SignalData; }
		}

		private string m_Signal;
		private GameObject m_SignalData;		
	}

	[ FriendlyName( "Receive Signal" ) ]
	public event uScriptEventHandler OnReceiveSignal;
	
	public void OnIncomingSignal( GameObject o, string name, GameObject data )
	{
		// Only the target is checked; the carried data object may be null and is passed on as it
		// is.
		if ( o != null && o.gameObject == gameObject ) // Is this a signal for us?
		{
			// Nothing is built or raised when no graph has subscribed.
			if ( OnReceiveSignal != null )
				OnReceiveSignal( this, new ReceiveSignalEventArgs( name, data ) );
		}
	}
}
