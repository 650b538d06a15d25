/*
 * Controls one voxel block. It takes named signals from uScript receiver components, carries out
 * attach, detach, colour, sprite, gameplay setup, recall and physics-body changes, and answers
 * some signals by sending signals back. Update runs three independent timers: a disconnect
 * countdown that ends by swapping the block for its physics body, a mesh interpolation that eases
 * the mesh back onto the block, and a selection flash that fades to the selected colour and back.
 * The VoxelNode on the same object raises DisconnectedEvent, which starts the countdown. A shared
 * persistent integer, "VoxelRigidBodies", is increased on each physics activation; it is cached on
 * enable and again after gameplay setup.
 */
using System;
using UnityEngine;

[AddComponentMenu("Scripts/Voxels/Voxel Behavior")]
public class VoxelBehavior : MonoBehaviour
{
    /// <summary>
    /// The value comes from an int cast in SetSpecialVoxelType, so 0 is Invalid, 1 Standard, 2
    /// PowerCore and 3 HoverNode; only PowerCore and HoverNode change what SetupForGameplay does.
    /// </summary>
    public enum Type { Invalid, Standard, PowerCore, HoverNode };

    public GameObject meshObject, rigidBodyObject;
    /// <summary>
    /// Length in seconds of the mesh interpolation, applied once in Start; the "SetAttachTime"
    /// signal changes it later.
    /// </summary>
    public float attachIntperpolationTime = 0.5f;
    public Color colorBase = Color.white, colorSelected = Color.red;
    public float selectedEffectTime = 0.5f;
	public float adjacentNodeCheckRadius = 1.1f;

    /// <summary>
    /// Used by HandleDisconnectedEvent: the nearer a block is to this distance from its root, the
    /// shorter its delay before it breaks off.
    /// </summary>
    public float maxDistanceToRootNode = 16f;

    Type specialType = Type.Standard;

    uScript_ReceiveSignal signal;
    uScript_ReceiveSignalInt signalInt;
    uScript_ReceiveSignalFloat signalFloat;
    uScript_ReceiveSignalString signalString;
    uScript_ReceiveSignalColor signalColor;
    uScript_ReceiveSignalVector3 signalVector3;
    uScript_ReceiveSignalGameObject signalGameObject;
    uScriptAct_SendSignal sendSignal;
    uScriptAct_SendSignalColor sendSignalColor;
    uScriptAct_SendSignalVector3 sendSignalVector3;
    uScriptAct_SendSignalGameObject sendSignalGameObject;

    Rigidbody rigidBodyComp;
    Collider rigidBodyColliderComp;
    Collider colliderComp;
    Voxel voxel;
    VoxelNode node;

    GameObject voxelManager, hoverManager, collisionGroup;

    /// <summary>
    /// Set true by both attach methods and false by DetachFromManager; a pooled block hides its
    /// mesh when the interpolation ends, and an unpooled one shows it when the interpolation
    /// starts.
    /// </summary>
    bool pooled;
    /// <summary>
    /// Makes EnableRigidBody act once per break-off; Recall and OnDisable reset it.
    /// </summary>
    bool rigidBodyWasActivated;

    /// <summary>
    /// Seconds left before EnableRigidBody runs; any value above zero means a break-off is pending.
    /// It counts down in scaled time, so it halts while the game is paused.
    /// </summary>
    float disconnectTimer;

    /// <summary>
    /// The colour timer counts down from colorInterpTime to zero, while the transform timer below
    /// counts up from zero to transformInterpTime.
    /// </summary>
    float colorInterpTime;
    float colorInterpTimer;
    Color colorInterpStart;
    Color colorInterpEnd;

    /// <summary>
    /// transformInterpTimer equal to transformInterpTime means no interpolation is running; the
    /// attach and detach methods start one by setting the timer to zero.
    /// </summary>
    float transformInterpTime;
    float transformInterpTimer;
    Vector3 transformInterpStartPos;
    Quaternion transformInterpStartRot;
    bool transformInterpStarted;

    /// <summary>
    /// Cached handle to the shared "VoxelRigidBodies" counter; it stays null when no PersistentData
    /// instance exists, and counting is then skipped.
    /// </summary>
    PersistentData.DataBase<int> cachedDataElement;

    /// <summary>
    /// Send actions are created in code and parented to this object. Receivers are reused if
    /// already present, otherwise added, so Awake leaves one of each type. OnEnable runs after
    /// Awake, so these references exist before it subscribes.
    /// </summary>
    void Awake()
    {
        if(rigidBodyObject != null)
        {
            rigidBodyComp = rigidBodyObject.GetComponent<Rigidbody>();
            rigidBodyColliderComp = rigidBodyObject.GetComponent<Collider>();
        }

        if(meshObject != null)
        {
            voxel = meshObject.GetComponent<Voxel>();
        }

        colliderComp = GetComponent<Collider>();
        node = GetComponent<VoxelNode>();

        sendSignal = new uScriptAct_SendSignal();
        sendSignal.SetParent(gameObject);
        sendSignalColor = new uScriptAct_SendSignalColor();
        sendSignalColor.SetParent(gameObject);
        sendSignalVector3 = new uScriptAct_SendSignalVector3();
        sendSignalVector3.SetParent(gameObject);
        sendSignalGameObject = new uScriptAct_SendSignalGameObject();
        sendSignalGameObject.SetParent(gameObject);

        signal = GetComponent<uScript_ReceiveSignal>();
        if(signal == null)
        {
            signal = gameObject.AddComponent<uScript_ReceiveSignal>();
        }

        signalInt = GetComponent<uScript_ReceiveSignalInt>();
        if(signalInt == null)
        {
            signalInt = gameObject.AddComponent<uScript_ReceiveSignalInt>();
        }

        signalFloat = GetComponent<uScript_ReceiveSignalFloat>();
        if(signalFloat == null)
        {
            signalFloat = gameObject.AddComponent<uScript_ReceiveSignalFloat>();
        }

        signalString = GetComponent<uScript_ReceiveSignalString>();
        if(signalString == null)
        {
            signalString = gameObject.AddComponent<uScript_ReceiveSignalString>();
        }

        signalColor = GetComponent<uScript_ReceiveSignalColor>();
        if(signalColor == null)
        {
            signalColor = gameObject.AddComponent<uScript_ReceiveSignalColor>();
        }

        signalVector3 = GetComponent<uScript_ReceiveSignalVector3>();
        if(signalVector3 == null)
        {
            signalVector3 = gameObject.AddComponent<uScript_ReceiveSignalVector3>();
        }

        signalGameObject = GetComponent<uScript_ReceiveSignalGameObject>();
        if(signalGameObject == null)
        {
            signalGameObject = gameObject.AddComponent<uScript_ReceiveSignalGameObject>();
        }
    }

    /// <summary>
    /// Each receiver type is bound to the HandleOnReceiveSignal overload whose argument type
    /// matches that receiver's event.
    /// </summary>
    void OnEnable()
    {
        if(node != null)
        {
            node.DisconnectedEvent += HandleDisconnectedEvent;
        }

        if(signal != null)
        {
            signal.OnReceiveSignal += HandleOnReceiveSignal;
        }

        if(signalInt != null)
        {
            signalInt.OnReceiveSignal += HandleOnReceiveSignal;
        }

        if(signalFloat != null)
        {
            signalFloat.OnReceiveSignal += HandleOnReceiveSignal;
        }

        if(signalString != null)
        {
            signalString.OnReceiveSignal += HandleOnReceiveSignal;
        }

        if(signalColor != null)
        {
            signalColor.OnReceiveSignal += HandleOnReceiveSignal;
        }

        if(signalVector3 != null)
        {
            signalVector3.OnReceiveSignal += HandleOnReceiveSignal;
        }

        if(signalGameObject != null)
        {
            signalGameObject.OnReceiveSignal += HandleOnReceiveSignal;
        }

        CachePersistentDataElements();
    }

    void OnDisable()
    {
        if(node != null)
        {
            node.DisconnectedEvent -= HandleDisconnectedEvent;
        }

        // If the block is disabled during an interpolation, the mesh jumps to its end pose and
        // gets the visibility it would have had at the end: hidden when pooled, shown otherwise.
        if(transformInterpTimer < transformInterpTime)
        {
            transformInterpTimer = transformInterpTime;
            UpdateTransformInterpolation();

            if(meshObject != null)
            {
                meshObject.SetActive(!pooled);
            }
        }

        // Cleared so that a block that is re-enabled starts with no pending break-off and can
        // activate its body again.
        disconnectTimer = 0f;
        transformInterpStarted = false;
        rigidBodyWasActivated = false;

        if(signal != null)
        {
            signal.OnReceiveSignal -= HandleOnReceiveSignal;
        }

        if(signalInt != null)
        {
            signalInt.OnReceiveSignal -= HandleOnReceiveSignal;
        }

        if(signalFloat != null)
        {
            signalFloat.OnReceiveSignal -= HandleOnReceiveSignal;
        }

        if(signalString != null)
        {
            signalString.OnReceiveSignal -= HandleOnReceiveSignal;
        }

        if(signalColor != null)
        {
            signalColor.OnReceiveSignal -= HandleOnReceiveSignal;
        }

        if(signalVector3 != null)
        {
            signalVector3.OnReceiveSignal -= HandleOnReceiveSignal;
        }

        if(signalGameObject != null)
        {
            signalGameObject.OnReceiveSignal -= HandleOnReceiveSignal;
        }
    }

    void Start()
    {
        // The physics body starts inactive, with its collider already on, ready for
        // EnableRigidBody to switch it in.
        if(rigidBodyObject != null)
        {
            if(rigidBodyObject.activeSelf)
            {
                rigidBodyObject.SetActive(false);
            }

            if(rigidBodyColliderComp != null)
            {
                rigidBodyColliderComp.enabled = true;
            }
        }

        SetVoxelDisplayColor(colorBase);
        SetAttachInterpolationTime(attachIntperpolationTime);
        // SetAttachInterpolationTime keeps the timer only if it was already idle, so this line
        // forces the idle state at start.
        transformInterpTimer = transformInterpTime;
    }

    void Update()
    {
        // When the countdown crosses zero, EnableRigidBody gets null, so no "RigidBodyEnabled"
        // reply is sent; that reply is sent only for the gameObject signal.
        if(disconnectTimer > 0f)
        {
            disconnectTimer -= Time.deltaTime;
            if(disconnectTimer <= 0f)
            {
                disconnectTimer = 0f;
                EnableRigidBody(null);
            }
        }

        // The first frame only marks the start and shows the mesh for a detach; the timer advances
        // in unscaled time from the next frame, so the motion continues while paused. Example: a
        // time of 0.5 at 0.1 s per frame takes one marking frame, then five advancing frames.
        if(transformInterpTimer < transformInterpTime)
        {
            if(!transformInterpStarted)
            {
                transformInterpStarted = true;

                if(!pooled && meshObject != null)
                {
                    meshObject.SetActive(true);
                }
            }
            else
            {
                transformInterpTimer += Time.unscaledDeltaTime;
                UpdateTransformInterpolation();

                if(transformInterpTimer >= transformInterpTime)
                {
                    transformInterpTimer = transformInterpTime;
                    transformInterpStarted = false;

                    if(pooled && meshObject != null)
                    {
                        meshObject.SetActive(false);
                    }
                }
            }
        }

        // A flash fades to colorSelected, then reverses to colorBase over selectedEffectTime. A
        // full flash therefore lasts twice selectedEffectTime; a fade whose end is not
        // colorSelected just stops.
        if(colorInterpTimer > 0f)
        {
            colorInterpTimer -= Time.unscaledDeltaTime;
            UpdateColorInterpolation();

            if(colorInterpTimer <= 0f)
            {
                if(colorInterpEnd == colorSelected)
                {
                    colorInterpStart = colorSelected;
                    colorInterpEnd = colorBase;
                    colorInterpTimer = selectedEffectTime;
                }
                else
                {
                    colorInterpTimer = 0f;
                }
            }
        }
    }

    void UpdateTransformInterpolation()
    {
        // The zero check avoids dividing by zero. SmoothStep eases the motion, and the mesh moves
        // from its captured start pose to the block's own origin and rotation.
        if(transformInterpTime != 0f)
        {
            float t = Mathf.SmoothStep(0f, 1f, transformInterpTimer / transformInterpTime);

            if(meshObject != null)
            {
                meshObject.transform.localPosition = Vector3.Lerp(transformInterpStartPos, Vector3.zero, t);
                meshObject.transform.localRotation = Quaternion.Slerp(transformInterpStartRot, Quaternion.identity, t);
            }
        }
    }

    void UpdateColorInterpolation()
    {
        if(colorInterpTime != 0f)
        {
            // The timer counts down, so 1 minus the ratio climbs from 0 to 1. Example: a time of
            // 0.5 with 0.25 left gives 0.5, and SmoothStep of 0.5 is 0.5. An overshoot below zero
            // is clamped to 1 by SmoothStep.
            float t =  Mathf.SmoothStep(0f, 1f, 1f - colorInterpTimer/colorInterpTime);
            if(voxel != null)
            {
                voxel.MeshColor = Color.Lerp(colorInterpStart, colorInterpEnd, t);
            }
        }
    }

    void HandleOnReceiveSignal(object sender, uScript_ReceiveSignal.ReceiveSignalEventArgs args)
    {
        if(args != null)
        {
            // Unknown signal names fall through and do nothing. "Attach" here snaps the block's
            // target to the origin; the Vector3 handler's "Attach" uses the position it is sent.
            switch(args.Signal)
            {
                case "Dismiss":
                    Dismiss();
                    break;
                case "Attach":
                    AttachToManager(Vector3.zero);
                    break;
                case "AttachNoInterp":
                    AttachToManagerNoInterpolation();
                    break;
                case "SelectPlayer":
                    SelectColorInterp();
                    break;
            }
        }
    }

    void HandleOnReceiveSignal(object sender, uScript_ReceiveSignalInt.ReceiveSignalEventArgs args)
    {
        if(args != null)
        {
            switch(args.Signal)
            {
                case "SetSpecialType":
                    SetSpecialVoxelType(args.EventData);
                    break;
            }
        }
    }

    void HandleOnReceiveSignal(object sender, uScript_ReceiveSignalFloat.ReceiveSignalEventArgs args)
    {
        if(args != null)
        {
            switch(args.Signal)
            {
                case "SetAttachTime":
                    SetAttachInterpolationTime(args.EventData);
                    break;
            }
        }
    }

    void HandleOnReceiveSignal(object sender, uScript_ReceiveSignalString.ReceiveSignalEventArgs args)
    {
        if(args != null)
        {
            switch(args.Signal)
            {
                case "SetSprite":
                    SetVoxelDisplaySprite(args.EventData);
                    break;
            }
        }
    }

    void HandleOnReceiveSignal(object sender, uScript_ReceiveSignalColor.ReceiveSignalEventArgs args)
    {
        if(args != null)
        {
            switch(args.Signal)
            {
                case "VoxelColor":
                    SetVoxelDisplayColor(args.EventData);
                    break;
            }
        }
    }

    void HandleOnReceiveSignal(object sender, uScript_ReceiveSignalVector3.ReceiveSignalEventArgs args)
    {
        if(args != null)
        {
            switch(args.Signal)
            {
                case "Detach":
                    DetachFromManager(args.EventData, true);
                    break;
                case "Attach":
                    AttachToManager(args.EventData);
                    break;
                // DetachNoCollision leaves the collider as it is instead of turning it on.
                case "DetachNoCollision":
                    DetachFromManager(args.EventData, false);
                    break;
            }
        }
    }

    void HandleOnReceiveSignal(object sender, uScript_ReceiveSignalGameObject.ReceiveSignalEventArgs args)
    {
        if(args != null)
        {
            switch(args.Signal)
            {
                case "SetupForGameplay":
                    SetupForGameplay(args.EventData);
                    break;
                case "Recall":
                    Recall(args.EventData);
                    break;
                case "SetCollisionGroup":
                    SetCollisionGroup(args.EventData);
                    break;
                case "RigidBodyEnable":
                    EnableRigidBody(args.EventData);
                    break;
                // Replies go to the object that came with the signal; SaveModel sends both
                // "VoxelColor" and "VoxelPosition" to it.
                case "GetColor":
                    GetVoxelColor(args.EventData);
                    break;
                case "SaveModel":
                    GetVoxelColor(args.EventData);
                    GetLocalPosition(args.EventData);
                    break;
            }
        }
    }

    void HandleDisconnectedEvent(VoxelNode voxelNode, float distanceToRoot)
    {

        // Ignored once the physics body is active. Delay = (max − distance) × 4 × 0.065 = (max −
        // distance) × 0.26, clamped to 0.01–5 s. Example: max 16 and distance 6 give 2.6 s;
        // distance 0 gives 4.16 s; distance 16 or more gives 0.01 s. A repeat event restarts the
        // countdown.
        if(rigidBodyObject != null && !rigidBodyObject.activeSelf)
        {
            StartDisconnectDelay(Mathf.Clamp((maxDistanceToRootNode*4f - distanceToRoot*4f)*0.065f, 0.01f, 5f));
        }
    }

    void StartDisconnectDelay(float duration)
    {
        // Zero or negative durations are ignored; the clamp in HandleDisconnectedEvent always
        // passes at least 0.01.
        if(duration > 0f)
        {
            disconnectTimer = duration;
        }
    }

    public void StopDisconnectDelay()
    {
        disconnectTimer = 0f;
    }

    public void Dismiss()
    {
        // Acts only while the body is active. It parks the body at its local origin with no
        // motion, so the next activation starts at rest.
        if(rigidBodyObject != null && rigidBodyObject.activeSelf)
        {
            rigidBodyObject.SetActive(false);
            rigidBodyObject.transform.localPosition = Vector3.zero;
            rigidBodyObject.transform.localRotation = Quaternion.identity;

            if(rigidBodyComp != null)
            {
                rigidBodyComp.velocity = Vector3.zero;
                rigidBodyComp.angularVelocity = Vector3.zero;
            }
        }
    }

    public void Recall(GameObject manager)
    {
        // A block already under the manager keeps its place and its mesh state; any other is moved
        // under the manager (when one is given) and its mesh shown.
        if(transform.parent == null || manager == null || transform.parent != manager.transform)
        {
            if(manager != null)
            {
                transform.parent = manager.transform;
            }

            if(meshObject != null)
            {
                meshObject.SetActive(true);
            }
        }

        // Before the body is dismissed, the mesh takes the body's local pose, so the mesh
        // reappears where the body came to rest.
        if(rigidBodyObject != null && rigidBodyObject.activeSelf)
        {
            if(meshObject != null)
            {
                meshObject.transform.localPosition = rigidBodyObject.transform.localPosition;
                meshObject.transform.localRotation = rigidBodyObject.transform.localRotation;
            }

            Dismiss();
        }

        // Connected = false restores all mesh faces and forgets the root; clearing the hover and
        // collision references stops EnableRigidBody from notifying them on a later break-off.
        if(node != null)
        {
            node.Connected = false;
            node.IsRoot = false;
        }

        hoverManager = collisionGroup = null;
        rigidBodyWasActivated = false;
        StopDisconnectDelay();
    }

    public void SetCollisionGroup(GameObject group)
    {
        collisionGroup = group;
    }

    public void SetSpecialVoxelType(int type)
    {
        specialType = (Type)type;
    }

    public void SetAttachInterpolationTime(float time)
    {
        // An idle interpolation stays idle under the new length; a running one keeps its elapsed
        // time and now ends at the new length.
        if(transformInterpTimer == transformInterpTime)
        {
            transformInterpTimer = time;
        }

        transformInterpTime = time;
    }

    public void SetVoxelDisplayColor(Color color)
    {
        if(voxel != null)
        {
            voxel.MeshColor = color;
        }

        // This colour becomes the one the selection flash returns to and the one GetVoxelColor
        // reports.
        colorBase = color;
    }

    public void SetVoxelDisplaySprite(string spriteName)
    {
        if(voxel != null)
        {
            voxel.SpriteName = spriteName;
        }
    }

    public void GetVoxelColor(GameObject manager)
    {
        if(sendSignalColor != null)
        {
            sendSignalColor.SendSignal(manager, "VoxelColor", colorBase);
        }
    }

    public void GetLocalPosition(GameObject manager)
    {
        if(sendSignalVector3 != null)
        {
            sendSignalVector3.SendSignal(manager, "VoxelPosition", transform.localPosition);
        }
    }

    /// <summary>
    /// Starts the flash from colorBase; calling it during a flash restarts from colorBase, not from
    /// the current colour.
    /// </summary>
    public void SelectColorInterp()
    {
        colorInterpStart = colorBase;
        colorInterpEnd = colorSelected;
        colorInterpTime = selectedEffectTime;
        colorInterpTimer = colorInterpTime;
    }
	
	public void AttachToManager(Vector3 targetPos)
	{	
	    if(colliderComp != null)
	    {
	        colliderComp.enabled = false;
	    }
	
	    pooled = true;
	
	
	    Vector3 meshStartPos = Vector3.zero;
	    Quaternion meshStartRot = Quaternion.identity;
	
	    // The mesh's world pose is read before the block moves and written back after it. The mesh
	    // therefore stays where it was on screen, and its new local offset becomes the start of
	    // the eased move back onto the block.
	    if(meshObject != null)
	    {
	        meshStartPos = meshObject.transform.position;
	        meshStartRot = meshObject.transform.rotation;
	    }
	
	    transform.localPosition = targetPos;
	    transform.localRotation = Quaternion.identity;
	
	    if(meshObject != null)
	    {
	        meshObject.transform.position = meshStartPos;
	        meshObject.transform.rotation = meshStartRot;
	
	        transformInterpStartPos = meshObject.transform.localPosition;
	        transformInterpStartRot = meshObject.transform.localRotation;
	    }
	
	    // Clearing transformInterpStarted makes Update spend one frame marking the start before
	    // the timer advances.
	    transformInterpStarted = false;
	    transformInterpTimer = 0f;
	}
	
	public void AttachToManagerNoInterpolation()
	{	
	    if(colliderComp != null)
	    {
	        colliderComp.enabled = false;
	    }
	
	    // Snaps the block and mesh to the local origin and hides the mesh at once; the
	    // interpolation timers are left unchanged.
	    pooled = true;
	
	    transform.localPosition = Vector3.zero;
	    transform.localRotation = Quaternion.identity;
	
	    if(meshObject != null)
	    {
	        meshObject.transform.localPosition = Vector3.zero;
	        meshObject.transform.localRotation = Quaternion.identity;
	        meshObject.SetActive(false);
	    }
	}

	public void DetachFromManager(Vector3 targetPos, bool enableCollider)
    {	
	    if(colliderComp != null && enableCollider)
	    {
	        colliderComp.enabled = true;
	    }
	    
	    // With pooled false, Update shows the mesh on the interpolation's first frame and leaves
	    // it visible at the end.
	    pooled = false;
	
	
	
	    Vector3 meshStartPos = Vector3.zero;
	    Quaternion meshStartRot = Quaternion.identity;
	
	    if(meshObject != null)
	    {
	        meshStartPos = meshObject.transform.position;
	        meshStartRot = meshObject.transform.rotation;
	    }
	
	    transform.localPosition = targetPos;
	    transform.localRotation = Quaternion.identity;
	
	    if(meshObject != null)
	    {
	        meshObject.transform.position = meshStartPos;
	        meshObject.transform.rotation = meshStartRot;
	
	        transformInterpStartPos = meshObject.transform.localPosition;
	        transformInterpStartRot = meshObject.transform.localRotation;
	    }
	
	    transformInterpStarted = false;
	    transformInterpTimer = 0f;
    }
    public void SetupForGameplay(GameObject manager)
    {
        // The neighbour search must run before the node is marked connected, because later
        // connectivity and face hiding use the neighbour list it builds.
        if(node != null)
        {
            node.FindAdjacentNodes(adjacentNodeCheckRadius);
            node.Connected = true;
        }

        // Kept so that EnableRigidBody can send "ConnectionLost" to this manager when the block
        // breaks off.
        voxelManager = manager;

        switch(specialType)
        {
            // A power core becomes a connectivity root. A hover node also keeps the manager so
            // that it can send "UnregisterHoverNode" on break-off.
            case Type.PowerCore:
                if(node != null)
                {
                    node.IsRoot = true;
                }

                if(sendSignalGameObject != null)
                {
                    sendSignalGameObject.SendSignal(manager, "RegisterPowerNode", gameObject);
                }

                break;
            case Type.HoverNode:
                hoverManager = manager;

                if(sendSignalGameObject != null)
                {
                    sendSignalGameObject.SendSignal(manager, "RegisterHoverNode", gameObject);
                }

                break;
        }

        // Cached again here in case PersistentData did not exist yet at OnEnable.
        CachePersistentDataElements();
    }

    public void EnableRigidBody(GameObject manager)
    {
        if(rigidBodyObject != null && !rigidBodyWasActivated)
        {
            // The block is taken out of its structure, its node stops being a root, and its
            // collider and mesh give way to the physics body.
            transform.parent = null;

            if(node != null)
            {
                node.IsRoot = false;
            }

            if(colliderComp != null)
            {
                colliderComp.enabled = false;
            }

            if(meshObject != null)
            {
                meshObject.SetActive(false);
            }

            rigidBodyObject.SetActive(true);

            if(voxelManager != null && sendSignalGameObject != null)
            {
                sendSignalGameObject.SendSignal(voxelManager, "ConnectionLost", gameObject);
            }

            if(collisionGroup != null && sendSignalGameObject != null)
            {
                sendSignalGameObject.SendSignal(collisionGroup, "ConnectionLost", gameObject);
            }

            if(hoverManager != null && sendSignalGameObject != null)
            {
                sendSignalGameObject.SendSignal(hoverManager, "UnregisterHoverNode", gameObject);
            }

            // manager is null when the disconnect countdown calls this method, so only the signal
            // path gets the "RigidBodyEnabled" reply carrying the body.
            if(manager != null && sendSignalGameObject != null)
            {
                sendSignalGameObject.SendSignal(manager, "RigidBodyEnabled", rigidBodyObject);
            }

            if(cachedDataElement != null)
            {
                // Reads the shared count and writes it back plus one. Example: 3 is stored back as
                // 4.
                int count = cachedDataElement.DataValue;

                cachedDataElement.SetValue("VoxelRigidBodies",
                                       "Default",
                                       PersistentData.DataType.Temporary,
                                           ++count);
            }

            rigidBodyWasActivated = true;

            // Cancels any pending countdown so it cannot fire again for this break-off.
            StopDisconnectDelay();
        }
    }

    void CachePersistentDataElements()
    {
        // The cached element is reused unless it was never found or has been marked Removed.
        bool invalid = (cachedDataElement == null || cachedDataElement.Removed);
        if(invalid)
        {
            if(PersistentData.InstanceExists)
            {
                cachedDataElement = PersistentData.Instance.GetIntElementForCaching("VoxelRigidBodies",
                                                              "Default",
                                                              PersistentData.DataType.Temporary);

                // If the counter is missing, it is created at 0 and fetched again, so later
                // increments start from zero.
                if(cachedDataElement == null || cachedDataElement.Removed)
                {
                    PersistentData.Instance.SetInt("VoxelRigidBodies",
                                                           "Default",
                                                           PersistentData.DataType.Temporary,
                                                           0);

                    cachedDataElement = PersistentData.Instance.GetIntElementForCaching("VoxelRigidBodies",
                                                                  "Default",
                                                                  PersistentData.DataType.Temporary);
                }
            }
        }
    }
}
