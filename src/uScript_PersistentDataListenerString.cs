/*
 * Relays changes reported by a PersistentDataListenerString on the same GameObject as uScript
 * events. Awake subscribes to that component's modification event and its three target comparison
 * callbacks, and OnDestroy removes the same handlers. Each modification is cached in previous and
 * current, and the comparison handlers report those cached values because their callbacks bring
 * only the key.
 */
using UnityEngine;

[NodePath( "Events/Persistent Data Events" )]
[NodeCopyright( "Copyright 2013 by Example Studio LLC" )]
[NodeToolTip( "Fires an event signal when the data targeted by a Persistent Data Listener component is modified." )]
[FriendlyName( "String Data Events", "Fires an event signal when the data targeted by a Persistent Data Listener component is modified." )]
public class uScript_PersistentDataListenerString : uScriptEvent
{
	/// <summary>
	/// Fixes the generic argument type to string, so every event carries the key with the value
	/// before and after the change.
	/// </summary>
	public sealed class PersistentDataEventArgs : PersistentDataEventArgs<string>
	{	
		public PersistentDataEventArgs( string key, string previous, string current ) : base( key, previous, current )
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
	/// Stays null when the GameObject has no PersistentDataListenerString; then none of this
	/// component's events ever fire.
	/// </summary>
	protected PersistentDataListenerString listener = null;
	/// <summary>
	/// Last pair delivered by a modification; until the first one arrives, both are null.
	/// </summary>
	protected string current;
	protected string previous;
	
	void Awake()
	{
		listener = GetComponent< PersistentDataListenerString >();
		
		// Without the component there is nothing to subscribe to, and OnDestroy sees the null
		// field and skips removal.
		if( listener == null )
		{
			return;
		}
		
		// set up the listeners for approiate events

		listener.ModificationEvent += new PersistentDataListenerGeneric< string >.OnDataModification( HandleListenerModificationEvent );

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
	
	void HandleListenerModificationEvent( string stringKey, string collection, PersistentData.DataType type, string previousValue, string currentValue )
	{
		// Cached before raising, so a later comparison callback can report this change's values.
		current = currentValue;
		previous = previousValue;
		
		// With no subscribers, nothing is raised and no argument object is built.
		if( ModificationEvent != null )
			ModificationEvent( this, new PersistentDataEventArgs( stringKey, previousValue, currentValue ) );
	}
	
	void HandleListenerEqualToTargetEvent( PersistentDataListener listener, string stringKey, string collection, PersistentData.DataType type )
	{
		// The callback supplies only the key, so the values are the cached pair from the most
		// recent modification.
		if( EqualToTargetEvent != null )
			EqualToTargetEvent( this, new PersistentDataEventArgs( stringKey, previous, current ) );
	}
	
	void HandleListenerLessThanTargetEvent( PersistentDataListener listener, string stringKey, string collection, PersistentData.DataType type )
	{
		if( LessThanTargetEvent != null )
			LessThanTargetEvent( this, new PersistentDataEventArgs( stringKey, previous, current ) );
	}
	
	void HandleListenerGreaterThanTargetEvent( PersistentDataListener listener, string stringKey, string collection, PersistentData.DataType type )
	{	
		if( GreaterThanTargetEvent != null )
			GreaterThanTargetEvent( this, new PersistentDataEventArgs( stringKey, previous, current ) );
	}
}
