using UnityEngine;

/// <summary>
/// Graph entry point that fires only for Vector3 signals addressed to this node's own game object.
/// </summary>
[NodePath( "Events/Signals" )]
[NodeCopyright( "Copyright 2014 by Example Studio LLC" )]
[NodeToolTip( "Receives a signal from a Send Signal (Vector3) node and continues execution." )]
[FriendlyName( "Receive Signal (Vector3)", "Receives a signal from a Send Signal (Vector3) node and continues execution." )]
public class uScript_ReceiveSignalVector3 : uScriptEvent
{
	public delegate void uScriptEventHandler( object sender, ReceiveSignalEventArgs args );

	public class ReceiveSignalEventArgs : System.EventArgs
	{
		public ReceiveSignalEventArgs( string signal, Vector3 data )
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
		public Vector3 EventData
		{
			get { return m_SignalData; }
		}

		private string m_Signal;
		private Vector3 m_SignalData;
	}

	[ FriendlyName( "Receive Signal" ) ]
	public event uScriptEventHandler OnReceiveSignal;
	
	/// <summary>
	/// A null target is ignored rather than treated as a broadcast. The signal name is passed
	/// through unfiltered, so every Vector3 signal sent to this object fires the event.
	/// </summary>
	public void OnIncomingSignal( GameObject o, string name, Vector3 data )
	{
		if ( o != null && o.gameObject == gameObject ) // Is this a signal for us?
		{
			if ( OnReceiveSignal != null )
				OnReceiveSignal( this, new ReceiveSignalEventArgs( name, data ) );
		}
	}
}
