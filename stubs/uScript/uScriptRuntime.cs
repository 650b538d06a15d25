// Stand-in for the uScript runtime: the node base classes and the attributes a uScript graph reads.
// The graph itself is the host here (a test, the example): it calls a node's inputs, reads its
// outputs and subscribes to its events.
using System;
using UnityEngine;

/// <summary>Base of every action and condition node.</summary>
public class uScriptLogic
{
    /// <summary>The graph hands each node the GameObject that owns the graph.</summary>
    public virtual void SetParent(GameObject parent) { }
}

/// <summary>Base of the event nodes: a component on the GameObject whose events it reports.</summary>
public class uScriptEvent : MonoBehaviour
{
}

[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
public class FriendlyNameAttribute : Attribute
{
    public FriendlyNameAttribute(string name) { }
    public FriendlyNameAttribute(string name, string description) { }
}

[AttributeUsage(AttributeTargets.All)]
public class NodePathAttribute : Attribute { public NodePathAttribute(string path) { } }

[AttributeUsage(AttributeTargets.All)]
public class NodeCopyrightAttribute : Attribute { public NodeCopyrightAttribute(string copyright) { } }

[AttributeUsage(AttributeTargets.All)]
public class NodeToolTipAttribute : Attribute { public NodeToolTipAttribute(string toolTip) { } }

[AttributeUsage(AttributeTargets.All)]
public class NodeAuthorAttribute : Attribute { public NodeAuthorAttribute(string name, string url) { } }

[AttributeUsage(AttributeTargets.All)]
public class NodeHelpAttribute : Attribute { public NodeHelpAttribute(string url) { } }

[AttributeUsage(AttributeTargets.All)]
public class SocketStateAttribute : Attribute { public SocketStateAttribute(bool visible, bool locked) { } }

/// <summary>uScript's default socket value. It stands in the global namespace, where it wins over
/// System.ComponentModel's when a file imports both.</summary>
[AttributeUsage(AttributeTargets.All)]
public class DefaultValueAttribute : Attribute
{
    public DefaultValueAttribute(object value) { }
}

[AttributeUsage(AttributeTargets.All)]
public class RequiresLinkAttribute : Attribute { }

[AttributeUsage(AttributeTargets.All)]
public class AutoLinkTypeAttribute : Attribute { public AutoLinkTypeAttribute(Type type) { } }

/// <summary>Marks a method the graph keeps calling each update while it returns true.</summary>
[AttributeUsage(AttributeTargets.All)]
public class DrivenAttribute : Attribute { }
