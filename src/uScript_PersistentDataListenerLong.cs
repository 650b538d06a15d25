/*
 * Relays changes reported by a PersistentDataListenerLong on the same GameObject as uScript
 * events, narrowing values to int for the outgoing arguments. Awake subscribes to the listener's
 * modification event and three comparison callbacks, and OnDestroy removes them. Each modification
 * is cached at full long width, and the comparison handlers narrow that cached pair when they
 * fire.
 */
using UnityEngine;

[NodePath( "Events/Persistent Data Events" )]

[NodeCopyright( "Copyright 2013 by Example Studio LLC" )]
[NodeToolTip( "Fires an event signal when the data targeted by a Persistent Data Listener component is modified.\nNOTE - downcasting to int due to uScript not supporting long int variables." )]
[FriendlyName( "Long (time) Data Events", "Fires an event signal when the data targeted by a Persistent Data Listener component is modified.\nNOTE - downcasting to int due to uScript not supporting long int variables." )]
public class uScript_PersistentDataListenerLong : uScriptEvent
{
	/// <summary>
	/// Uses int rather than long as the argument type, so every raised value is narrowed from the
	/// cached long.
	/// </summary>
	public sealed class PersistentDataEventArgs : PersistentDataEventArgs<int>
	{	
		public PersistentDataEventArgs( string key, int previous, int current ) : base( key, previous, current )
		{
		}
	}

	public delegate void uScriptEventHandler( object sender, PersistentDataEventArgs args );

	[ FriendlyName( "On Data Modified" ) ]
	public event uScriptEventHandler ModificationEvent;
	
	[ FriendlyName( "Data Equal To Target" ) ]
	public event uScriptEventHandler EqualToTargetEvent;
	
	[ FriendlyName( "Data Less Than Target" ) ]
	public event uScriptEventHandler LessThanTargetEvent;
	
	[ FriendlyName( "Data Greater Than Target" ) ]
	public event uScriptEventHandler GreaterThanTargetEvent;
	
	/// <summary>
	/// Stays null when the GameObject has no PersistentDataListenerLong; then none of this
	/// component's events ever fire.
	/// </summary>
	protected PersistentDataListenerLong listener = null;
	/// <summary>
	/// Kept as long, so the cache holds the full value and only the event arguments lose range;
	/// both start at 0.
	/// </summary>
	protected long current = 0;
	protected long previous = 0;
	
	void Awake()
	{
		listener = GetComponent< PersistentDataListenerLong >();
		
		// Without the component there is nothing to subscribe to, and OnDestroy sees the null
		// field and skips removal.
		if( listener == null )
		{
			return;
		}
		
		// set up the listeners for approiate events

		listener.ModificationEvent += new PersistentDataListenerGeneric< long >.OnDataModification( HandleListenerModificationEvent );

		listener.AddDataEqualToTargetEventHandler( HandleListenerEqualToTargetEvent );		
		listener.AddDataLessThanTargetEventHandler( HandleListenerLessThanTargetEvent );
		listener.AddDataGreaterThanTargetEventHandler( HandleListenerGreaterThanTargetEvent );
	}
	
	/// <summary>
	/// Detaches the handlers added in Awake, so the listener no longer calls into this destroyed
	/// component.
	/// </summary>
	void OnDestroy()
	{
		if( listener != null )
		{
			// remove the listeners appropiate events

			listener.ModificationEvent -= HandleListenerModificationEvent;
			
			listener.RemoveDataEqualToTargetEventHandler( HandleListenerEqualToTargetEvent );
			listener.RemoveDataLessThanTargetEventHandler( HandleListenerLessThanTargetEvent );
			listener.RemoveDataGreaterThanTargetEventHandler( HandleListenerGreaterThanTargetEvent );
		}
	}
	
	void HandleListenerModificationEvent( string stringKey, string collection, PersistentData.DataType type, long previousValue, long currentValue )
	{		
		// Cached before raising, so a later comparison callback can report this change's values.
		current = currentValue;
		previous = previousValue;
		
		// In the default unchecked context the int cast keeps only the low 32 bits: 4294967301
		// (2^32 + 5) arrives as 5, and any value within int range passes through unchanged.
		if( ModificationEvent != null )
			ModificationEvent( this, new PersistentDataEventArgs( stringKey, (int)previousValue, (int)currentValue ) );
	}
	
	void HandleListenerEqualToTargetEvent( PersistentDataListener listener, string stringKey, string collection, PersistentData.DataType type )
	{
		// The callback supplies only the key, so it narrows the cached pair from the most recent
		// modification in the same way.
		if( EqualToTargetEvent != null )
			EqualToTargetEvent( this, new PersistentDataEventArgs( stringKey, (int)previous, (int)current ) );
	}
	
	void HandleListenerLessThanTargetEvent( PersistentDataListener listener, string stringKey, string collection, PersistentData.DataType type )
	{		
		if( LessThanTargetEvent != null )
			LessThanTargetEvent( this, new PersistentDataEventArgs( stringKey, (int)previous, (int)current ) );
	}
	
	void HandleListenerGreaterThanTargetEvent( PersistentDataListener listener, string stringKey, string collection, PersistentData.DataType type )
	{
		if( GreaterThanTargetEvent != null )
			GreaterThanTargetEvent( this, new PersistentDataEventArgs( stringKey, (int)previous, (int)current ) );
	}
}
