/*
 * Builds voxel blocks from a root carrying VoxelNode, VoxelBehavior and a collider, with a mesh
 * child holding Voxel and a body child holding a Rigidbody. It then drives them with signals and
 * graph nodes and checks their meshes, colours, colliders and replies. Blocks sit under manager,
 * and each sender is given manager through SetParent. Every Listener writes the GameObject, Color
 * and Vector3 signals it receives into heard as "name signal data", so assertions compare ordered
 * lists of those strings. Structure makes the first block the power core and sets up all blocks
 * before the net and fall tests; Counter reads a temporary PersistentData integer.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The blocks as the game runs them: built as the prefab holds them, driven by the signals a graph
/// sends, with a manager that hears what they send back.
/// </summary>
public class VoxelTests : SceneTest
{
    const VoxelMesh.Faces All = VoxelMesh.Faces.All;

    readonly GameObject manager;
    /// <summary>
    /// Filled in arrival order by every Listener; cleared by hand where a test wants only later
    /// replies.
    /// </summary>
    readonly List<string> heard = new List<string>();
    readonly uScriptAct_SendSignal send = new uScriptAct_SendSignal();
    readonly uScriptAct_SendSignalColor sendColor = new uScriptAct_SendSignalColor();
    readonly uScriptAct_SendSignalVector3 sendVector3 = new uScriptAct_SendSignalVector3();
    readonly uScriptAct_SendSignalGameObject sendObject = new uScriptAct_SendSignalGameObject();

    public VoxelTests()
    {
        // Counter reads through PersistentData.Instance, so each test creates one before any block
        // exists.
        new GameObject("PersistentData").AddComponent<PersistentData>();
        manager = Listener("Manager");
        send.SetParent(manager);
        sendColor.SetParent(manager);
        sendVector3.SetParent(manager);
        sendObject.SetParent(manager);
    }

    GameObject Listener(string name)
    {
        GameObject go = new GameObject(name);
        // GameObject data is reported by name and colours and vectors by ToString, so the expected
        // strings build their data the same way.
        go.AddComponent<uScript_ReceiveSignalGameObject>().OnReceiveSignal += (s, a) => heard.Add(name + " " + a.Signal + " " + a.EventData.name);
        go.AddComponent<uScript_ReceiveSignalColor>().OnReceiveSignal += (s, a) => heard.Add(name + " " + a.Signal + " " + a.EventData);
        go.AddComponent<uScript_ReceiveSignalVector3>().OnReceiveSignal += (s, a) => heard.Add(name + " " + a.Signal + " " + a.EventData);
        return go;
    }

    /// <summary>
    /// The block stays inactive until its children and references are in place, so when Unity runs
    /// Awake and OnEnable on activation, meshObject, rigidBodyObject and voxelComp are already set.
    /// x and y are local to manager, so a rotated manager turns the layout.
    /// </summary>
    GameObject Block(string name, float x, float y = 0f)
    {
        GameObject block = new GameObject(name);
        block.SetActive(false);
        block.transform.SetParent(manager.transform, false);
        block.transform.localPosition = new Vector3(x, y, 0f);
        GameObject mesh = new GameObject(name + " mesh", typeof(MeshFilter), typeof(MeshRenderer), typeof(Voxel));
        mesh.transform.SetParent(block.transform, false);
        GameObject body = new GameObject(name + " body", typeof(Rigidbody), typeof(BoxCollider));
        body.transform.SetParent(block.transform, false);
        block.AddComponent<BoxCollider>();
        block.AddComponent<VoxelNodeRoot>();
        block.AddComponent<VoxelNode>().voxelComp = mesh.GetComponent<Voxel>();
        VoxelBehavior behavior = block.AddComponent<VoxelBehavior>();
        behavior.meshObject = mesh;
        behavior.rigidBodyObject = body;
        block.SetActive(true);
        return block;
    }

    /// <summary>Sets the blocks up round the first, the power core, which is set up first.</summary>
    GameObject[] Structure(params GameObject[] blocks)
    {
        Frames(1);
        // The core's type is set before any SetupForGameplay. As the setup test shows, that is
        // what makes it register as the power node and become root.
        SendInt(blocks[0], "SetSpecialType", (int)VoxelBehavior.Type.PowerCore);
        foreach(GameObject block in blocks)
        {
            sendObject.SendSignal(block, "SetupForGameplay", manager);
        }
        Frames(2);
        return blocks;
    }

    // The game has no int, float or string sender: these reach the receiver as such a node would.
    static void SendInt(GameObject go, string name, int data) { go.GetComponent<uScript_ReceiveSignalInt>().OnIncomingSignal(go, name, data); }
    static void SendFloat(GameObject go, string name, float data) { go.GetComponent<uScript_ReceiveSignalFloat>().OnIncomingSignal(go, name, data); }
    static void SendString(GameObject go, string name, string data) { go.GetComponent<uScript_ReceiveSignalString>().OnIncomingSignal(go, name, data); }

    static GameObject Mesh(GameObject block) { return block.GetComponent<VoxelBehavior>().meshObject; }
    static GameObject Body(GameObject block) { return block.GetComponent<VoxelBehavior>().rigidBodyObject; }
    /// <summary>
    /// A block counts as fallen once its body child is active and the block has been moved from
    /// under manager to the scene root.
    /// </summary>
    static bool Fell(GameObject block) { return Body(block).activeSelf && block.transform.parent == null; }
    static Color Tint(GameObject block) { return Mesh(block).GetComponent<Renderer>().material.color; }
    static Texture Sprite(GameObject block) { return Mesh(block).GetComponent<Renderer>().material.mainTexture; }
    static Vector3[] ShownFaces(GameObject block) { return Mesh(block).GetComponent<MeshFilter>().sharedMesh.normals.Distinct().ToArray(); }
    /// <summary>
    /// The tests show this rise by one for each rigid-body enable on a block not already fallen: a
    /// second enable on the same fallen block adds nothing, but a recalled block counts again.
    /// </summary>
    static int Counter { get { return PersistentData.Instance.GetIntElementForCaching("VoxelRigidBodies", "Default", PersistentData.DataType.Temporary).DataValue; } }

    static void Near(Color expected, Color actual)
    {
        Color d = expected - actual;
        // The summed squared difference over all four channels must stay below 1e-5, which keeps
        // each channel within about 0.003.
        Assert.True(d.r * d.r + d.g * d.g + d.b * d.b + d.a * d.a < 1e-5f, expected + " != " + actual);
    }

    [Fact]
    public void SendersReachOnlyTheReceiversOfTheirTypeOnTheTarget()
    {
        GameObject target = Listener("Target");
        Listener("Other");
        target.AddComponent<uScript_ReceiveSignal>().OnReceiveSignal += (s, a) => heard.Add("Target " + a.Signal);

        sendColor.SendSignal(target, "VoxelColor", Color.red);
        send.SendSignal(target, "Attach");
        sendColor.SendSignal(null, "VoxelColor", Color.red);
        new uScriptAct_SendSignalVector3().SendSignal(target, "Detach", Vector3.one);

        // The null target delivers nothing, the new Vector3 sender's Detach is not heard at all,
        // and Other hears nothing even though it has the same receivers.
        Assert.Equal(new[] { "Target VoxelColor " + Color.red, "Target Attach" }, heard);
    }

    [Fact]
    public void DisplaySignalsTintShowAndReportTheBlock()
    {
        GameObject block = Block("B", 2f, 3f);
        Frames(1);
        Texture2D rock = new Texture2D(4, 4) { name = "Rock" };
        // SetSprite picks from this list by texture name.
        Mesh(block).GetComponent<Voxel>().sprites = new[] { rock };

        sendColor.SendSignal(block, "VoxelColor", Color.blue);
        SendString(block, "SetSprite", "Rock");
        Assert.Equal(Color.blue, Tint(block));
        Assert.Same(rock, Sprite(block));
        SendString(block, "SetSprite", "Missing");
        // An unknown name swaps in a 1×1 clear texture instead of keeping Rock.
        Assert.Equal(1, Sprite(block).width);
        Assert.Equal(Color.clear, ((Texture2D)Sprite(block)).GetPixel(0, 0));

        sendObject.SendSignal(block, "GetColor", manager);
        sendObject.SendSignal(block, "SaveModel", manager);
        // GetColor answers with VoxelColor alone; SaveModel answers with the colour and then
        // VoxelPosition, here (2,3,0) under an unrotated manager at the origin.
        Assert.Equal(new[] { "Manager VoxelColor " + Color.blue, "Manager VoxelColor " + Color.blue,
                             "Manager VoxelPosition " + new Vector3(2f, 3f, 0f) }, heard);

        // The highlight runs on unscaled time: half a second to the selected colour and back.
        Time.timeScale = 0f;
        send.SendSignal(block, "SelectPlayer");
        Frames(15);
        // With time scale 0 the tint is midway after 15 frames, red after 30 and blue again after
        // 61, which can only happen on unscaled time.
        Near(Color.Lerp(Color.blue, Color.red, 0.5f), Tint(block));
        Frames(15);
        Near(Color.red, Tint(block));
        Frames(31);
        Near(Color.blue, Tint(block));
    }

    [Fact]
    public void PlacementSignalsMoveTheBlockAndEaseOrHideItsMesh()
    {
        GameObject block = Block("B", 0f);
        Collider collider = block.GetComponent<BoxCollider>();
        Frames(1);

        SendFloat(block, "SetAttachTime", 0.25f);
        // With attach time 0.25 the block jumps to (4,0,0) at once while its mesh is offset by
        // (-4,0,0), so it appears to stay put. The offset then eases to zero, after which the mesh
        // hides; the collider stays off throughout.
        sendVector3.SendSignal(block, "Attach", new Vector3(4f, 0f, 0f));
        Assert.False(collider.enabled);
        Assert.Equal(new Vector3(4f, 0f, 0f), block.transform.localPosition);
        Assert.Equal(new Vector3(-4f, 0f, 0f), Mesh(block).transform.localPosition);
        Frames(8);
        float x = Mesh(block).transform.localPosition.x;
        Assert.True(x > -4f && x < 0f);
        Frames(10);
        Assert.Equal(Vector3.zero, Mesh(block).transform.localPosition);
        Assert.False(Mesh(block).activeSelf);

        // DetachNoCollision shows the mesh but leaves the collider off; Detach turns the collider
        // on, and its mesh eases back to zero and stays shown.
        sendVector3.SendSignal(block, "DetachNoCollision", new Vector3(1f, 0f, 0f));
        Frames(1);
        Assert.False(collider.enabled);
        Assert.True(Mesh(block).activeSelf);
        sendVector3.SendSignal(block, "Detach", new Vector3(2f, 0f, 0f));
        Assert.True(collider.enabled);
        Frames(20);
        Assert.Equal(Vector3.zero, Mesh(block).transform.localPosition);
        Assert.True(Mesh(block).activeSelf);

        // Without a position, Attach brings the block to local zero, then hides its mesh with the
        // collider off.
        send.SendSignal(block, "Attach");
        Frames(20);
        Assert.Equal(Vector3.zero, block.transform.localPosition);
        Assert.False(Mesh(block).activeSelf);
        Assert.False(collider.enabled);

        sendVector3.SendSignal(block, "Detach", new Vector3(2f, 0f, 0f));
        Frames(2);
        // AttachNoInterp reaches the same end state immediately, with no frames between.
        send.SendSignal(block, "AttachNoInterp");
        Assert.Equal(Vector3.zero, block.transform.localPosition);
        Assert.False(Mesh(block).activeSelf);
    }

    [Fact]
    public void SetupAndRigidBodyEnableRegisterAndReportTheFall()
    {
        GameObject core = Block("Core", 0f), hover = Block("Hover", 1f), plain = Block("Plain", 2f);
        GameObject hovers = Listener("Hovers"), group = Listener("Group");
        Frames(1);
        SendInt(core, "SetSpecialType", (int)VoxelBehavior.Type.PowerCore);
        SendInt(hover, "SetSpecialType", (int)VoxelBehavior.Type.HoverNode);
        sendObject.SendSignal(plain, "SetupForGameplay", manager);
        sendObject.SendSignal(hover, "SetupForGameplay", hovers);
        sendObject.SendSignal(core, "SetupForGameplay", manager);
        Assert.True(core.GetComponent<VoxelNode>().IsRoot);
        Assert.False(hover.GetComponent<VoxelNode>().IsRoot);
        // Only the hover node and the core reply: the hover node registers with the object it was
        // set up with, and the core with manager. Plain sends nothing, and only the core becomes
        // root.
        Assert.Equal(new[] { "Hovers RegisterHoverNode Hover", "Manager RegisterPowerNode Core" }, heard);

        heard.Clear();
        // The collision group becomes a second listener: the first enable tells Hovers, then
        // Group, that the connection was lost, then unregisters the hover node, then reports the
        // body child to manager. The second enable adds nothing, and Counter stays at 1.
        sendObject.SendSignal(hover, "SetCollisionGroup", group);
        sendObject.SendSignal(hover, "RigidBodyEnable", manager);
        sendObject.SendSignal(hover, "RigidBodyEnable", manager);
        Assert.Equal(new[] { "Hovers ConnectionLost Hover", "Group ConnectionLost Hover",
                             "Hovers UnregisterHoverNode Hover", "Manager RigidBodyEnabled Hover body" }, heard);
        Assert.True(Fell(hover));
        Assert.False(Mesh(hover).activeSelf);
        Assert.False(hover.GetComponent<BoxCollider>().enabled);
        Assert.Equal(1, Counter);
    }

    [Fact]
    public void CutOffBlocksFallAfterTheDelayTheirDistanceGives()
    {
        // Turned, so that only the blocks that touch count as neighbours.
        manager.transform.rotation = Quaternion.AngleAxis(45f, Vector3.up);
        GameObject top = Block("Top", 0f, 1f);
        GameObject[] line = Structure(Block("Core", 0f), Block("A", 1f), Block("B", 2f), Block("C", 3f), top);
        Frames(120);
        // With nothing cut, 120 frames pass with no block falling.
        Assert.DoesNotContain(line, Fell);

        // Enabling A's rigid body cuts B and C off from the core.
        sendObject.SendSignal(line[1], "RigidBodyEnable", manager);
        // C, 3 from the core, waits (16*4 - 3*4) * 0.065 = 3.38 s; B, 2 from it, 3.64 s.
        Frames(200);
        Assert.False(Fell(line[3]));
        Frames(6);
        Assert.True(Fell(line[3]));
        Assert.False(Fell(line[2]));
        Frames(20);
        Assert.True(Fell(line[2]));
        Assert.False(Fell(line[0]));
        // Top sits directly above the core, so it keeps its connection; the count of 3 is A, B and
        // C.
        Assert.False(Fell(top));
        Assert.Equal(3, Counter);
    }

    [Fact]
    public void PauseHoldsTheFall()
    {
        GameObject[] line = Structure(Block("Core", 0f), Block("A", 1f), Block("B", 2f));
        sendObject.SendSignal(line[1], "RigidBodyEnable", manager);
        Frames(60);
        Time.timeScale = 0f;
        // Frames at time scale 0 do not run the delay down: B is still up after 60 + 150 running
        // frames and falls within 15 more.
        Frames(600);
        Assert.False(Fell(line[2]));
        Time.timeScale = 1f;
        Frames(150);
        Assert.False(Fell(line[2]));
        Frames(15);
        Assert.True(Fell(line[2]));
    }

    [Fact]
    public void RecallAndDismissReturnBlocksToThePool()
    {
        GameObject a = Structure(Block("Core", 0f), Block("A", 1f))[1];
        GameObject group = Listener("Group");
        sendObject.SendSignal(a, "SetCollisionGroup", group);
        sendObject.SendSignal(a, "RigidBodyEnable", manager);
        Rigidbody body = Body(a).GetComponent<Rigidbody>();
        Body(a).transform.localPosition = new Vector3(0f, -3f, 0f);
        // The body is moved and set moving so that the Recall checks show what it resets.
        body.velocity = Vector3.down;

        // Recall puts the block back under manager, shows the mesh where the body had got to,
        // (0,-3,0), and hides the body at local zero with no velocity.
        sendObject.SendSignal(a, "Recall", manager);
        Assert.Same(manager.transform, a.transform.parent);
        Assert.True(Mesh(a).activeSelf);
        Assert.Equal(new Vector3(0f, -3f, 0f), Mesh(a).transform.localPosition);
        Assert.False(Body(a).activeSelf);
        Assert.Equal(Vector3.zero, Body(a).transform.localPosition);
        Assert.Equal(Vector3.zero, body.velocity);

        // Recalled, it may fall again; its old collision group is no longer told.
        heard.Clear();
        sendObject.SendSignal(a, "RigidBodyEnable", manager);
        Assert.Equal(2, Counter);
        Assert.DoesNotContain(heard, h => h.StartsWith("Group"));

        body.velocity = Vector3.down;
        // Dismiss hides the body and clears its velocity without going through Recall.
        send.SendSignal(a, "Dismiss");
        Assert.False(Body(a).activeSelf);
        Assert.Equal(Vector3.zero, body.velocity);

        // A pooled block already under the manager keeps its mesh hidden.
        GameObject pooled = Block("Pooled", 5f);
        Frames(1);
        send.SendSignal(pooled, "AttachNoInterp");
        sendObject.SendSignal(pooled, "Recall", manager);
        Assert.False(Mesh(pooled).activeSelf);
    }

    [Fact]
    public void AdjacentNodesHideTheFacesTheyShareWhileConnected()
    {
        // B at (1,1) touches A's top but meets the core only at an edge. Elsewhere, at -1, is
        // taken out from under manager, and the core later shows all 6 faces, so its left face is
        // never hidden.
        GameObject core = Block("Core", 0f), a = Block("A", 1f), b = Block("B", 1f, 1f), elsewhere = Block("Elsewhere", -1f);
        elsewhere.transform.parent = null;
        Frames(1);
        uScriptAct_FindAdjacentVoxelNodes find = new uScriptAct_FindAdjacentVoxelNodes();
        uScriptAct_SetVoxelNodeConnected connect = new uScriptAct_SetVoxelNodeConnected();
        foreach(GameObject go in new[] { core, a, b })
        {
            // A radius of 1.1 reaches face neighbours 1 apart but not B's diagonal to the core,
            // sqrt(2) ≈ 1.414 away.
            find.In(go, 1.1f);
            connect.In(go, true);
            Assert.True(connect.Out);
        }
        // A full cube has 6 × 4 = 24 vertices; hiding the face shared with A leaves 5 × 4 = 20.
        Assert.Equal(20, Mesh(core).GetComponent<MeshFilter>().sharedMesh.vertexCount);
        Assert.DoesNotContain(Vector3.right, ShownFaces(core));
        // A hides its left face, shared with the core, and its top, shared with B; ShownFaces
        // keeps the mesh's own order of distinct normals.
        Assert.Equal(new[] { Vector3.right, Vector3.down, Vector3.forward, Vector3.back }, ShownFaces(a));
        Assert.Equal(5, ShownFaces(b).Length);

        // B touches the core only at an edge: it stays in the net, and A's leaving shows its faces.
        List<string> lost = new List<string>();
        b.GetComponent<VoxelNode>().DisconnectedEvent += (n, d) => lost.Add(n.name);
        new uScriptAct_SetVoxelNodeAsRoot().In(core, true);
        a.transform.parent = null;
        Frames(2);
        Assert.Empty(lost);
        Assert.Equal(6, ShownFaces(core).Length);
        Assert.Equal(6, ShownFaces(b).Length);
    }

    [Fact]
    public void NodeWithoutVoxelWalksItsNeighbours()
    {
        GameObject bare = new GameObject("Bare", typeof(BoxCollider), typeof(VoxelNodeRoot), typeof(VoxelNode));
        bare.transform.parent = manager.transform;
        GameObject a = Block("A", 1f);
        Frames(1);
        List<string> lost = new List<string>();
        a.GetComponent<VoxelNode>().DisconnectedEvent += (n, d) => lost.Add(n.name);
        VoxelNode node = bare.GetComponent<VoxelNode>();
        // A node with no Voxel of its own still finds A and hides A's face toward it, and the net
        // raises no disconnection.
        node.FindAdjacentNodes(1.1f);
        a.GetComponent<VoxelNode>().FindAdjacentNodes(1.1f);
        node.Connected = a.GetComponent<VoxelNode>().Connected = true;
        node.IsRoot = true;
        Frames(3);
        Assert.Empty(lost);
        Assert.DoesNotContain(Vector3.left, ShownFaces(a));
    }

    [Fact]
    public void RootAndConnectedNodesSetWhoHoldsTheNet()
    {
        GameObject[] line = Structure(Block("Core", 0f), Block("A", 1f), Block("B", 2f));
        List<string> lost = new List<string>();
        foreach(GameObject go in line)
        {
            go.GetComponent<VoxelNode>().DisconnectedEvent += (n, d) => lost.Add(n.name + " " + d);
        }
        uScriptAct_SetVoxelNodeAsRoot root = new uScriptAct_SetVoxelNodeAsRoot();
        Assert.True(line[0].GetComponent<VoxelNode>().IsRoot);
        Assert.False(line[1].GetComponent<VoxelNode>().IsRoot);

        new uScriptAct_SetVoxelNodeConnected().In(line[2], false);
        // Disconnecting B by hand shows all six faces at once and raises no event.
        Assert.Equal(6, ShownFaces(line[2]).Length);
        Frames(1);
        Assert.Empty(lost);

        // With the core no longer root, the net has no root: nothing is raised on the first frame,
        // and on the second every node reports, in order, with A giving 1, its step from the core.
        root.In(line[0], false);
        Assert.True(root.Out);
        Assert.False(line[0].GetComponent<VoxelNode>().IsRoot);
        Frames(1);
        Assert.Empty(lost);
        Frames(1);
        // B was taken out of the net by hand and walked back in: it kept no distance.
        Assert.Equal(new[] { "Core 0", "A 1", "B 0" }, lost);
    }

    [Fact]
    public void VoxelNodesTintSpriteAndCombineVoxels()
    {
        GameObject[] blocks = { Block("A", 0f), Block("B", 1f), Block("C", 2f) };
        Frames(1);
        uScriptAct_SetVoxelMeshColor tint = new uScriptAct_SetVoxelMeshColor();
        tint.In(Mesh(blocks[0]), Color.green);
        // The node acts only on the object holding the Voxel: the mesh child is tinted, the block
        // root is not, and Out fires either way.
        tint.In(blocks[1], Color.green);
        Assert.True(tint.Out);
        Assert.Equal(Color.green, Tint(blocks[0]));
        Assert.NotEqual(Color.green, Tint(blocks[1]));
        Texture2D rock = new Texture2D(4, 4) { name = "Rock" };
        Mesh(blocks[0]).GetComponent<Voxel>().sprites = new[] { rock };
        new uScriptAct_SetVoxelSprite().In(Mesh(blocks[0]), "Rock");
        Assert.Same(rock, Sprite(blocks[0]));

        GameObject combiner = new GameObject("Combined", typeof(MeshFilter), typeof(MeshRenderer), typeof(VoxelRoot));
        Renderer[] renderers = blocks.Select(b => Mesh(b).GetComponent<Renderer>()).ToArray();
        uScriptAct_ConfigureVoxelRoot configure = new uScriptAct_ConfigureVoxelRoot();
        uScriptAct_ResetVoxelRoot reset = new uScriptAct_ResetVoxelRoot();
        configure.In(combiner, manager);
        Mesh combined = combiner.GetComponent<MeshFilter>().sharedMesh;
        // Three unconnected blocks give three full cubes of 24 vertices; (2.5,0.5,0.5) is a corner
        // of C's cube, centred at x = 2. The source renderers are switched off.
        Assert.Equal(3 * 24, combined.vertexCount);
        Assert.Contains(new Vector3(2.5f, 0.5f, 0.5f), combined.vertices);
        Assert.DoesNotContain(renderers, r => r.enabled);

        // Reset with false empties the combined mesh but leaves the sources hidden; with true it
        // turns them back on.
        reset.In(combiner, false);
        Assert.Equal(0, combined.vertexCount);
        Assert.DoesNotContain(renderers, r => r.enabled);
        configure.In(combiner, manager);
        reset.In(combiner, true);
        Assert.All(renderers, r => Assert.True(r.enabled));
    }

    static GameObject Lamp(string name)
    {
        return new GameObject(name, typeof(MeshRenderer), typeof(ColorSettings));
    }

    static Color Shade(GameObject lamp) { return lamp.GetComponent<Renderer>().material.color; }

    [Fact]
    public void FlashColorRunsItsCycleUntilStopped()
    {
        GameObject lamp = Lamp("Lamp");
        uScriptAct_ColorSettingsFlashColor flash = new uScriptAct_ColorSettingsFlashColor();
        flash.In(lamp, Color.red, 0.5f, 0.5f, 0.25f, 0.25f, false, true);
        Assert.True(flash.Out);

        Frames(9);
        // Checked points of the cycle: 0.6 of the way to red after 9 frames, red at 30, 0.6 back
        // toward white at 54, white at 66, then 0.4 toward red again at 96, so the flash loops.
        Near(Color.Lerp(Color.white, Color.red, 0.6f), Shade(lamp));
        Frames(21);
        Near(Color.red, Shade(lamp));
        Frames(24);
        Near(Color.Lerp(Color.red, Color.white, 0.6f), Shade(lamp));
        Frames(12);
        Near(Color.white, Shade(lamp));
        Frames(30);
        Near(Color.Lerp(Color.white, Color.red, 0.4f), Shade(lamp));

        // Stopped part way on, it fades back from there and the loop ends.
        flash.Stop(lamp, Color.red, 0f, 0f, 0f, 0f, false, false);
        Near(Color.Lerp(Color.white, Color.red, 0.4f), Shade(lamp));
        Frames(3);
        Near(Color.Lerp(Color.white, Color.red, 0.2f), Shade(lamp));
        Frames(63);
        Near(Color.white, Shade(lamp));

        // The stopped flash is over: a new one starts even without Reset.
        flash.In(lamp, Color.blue, 0.5f, 0.5f, 0.25f, 0.25f, false, false);
        Frames(15);
        Near(Color.blue, Shade(lamp));
    }

    [Fact]
    public void FlashColorsStartEachTargetUnlessRunningAndStopThemAll()
    {
        GameObject a = Lamp("A"), b = Lamp("B");
        // The null and the object without ColorSettings are skipped, and a, which appears twice,
        // is flashed once.
        GameObject[] targets = { a, null, new GameObject("Plain"), b, a };
        uScriptAct_ColorSettingsFlashColors flash = new uScriptAct_ColorSettingsFlashColors();
        flash.In(targets, Color.red, 1f, 1f, 0f, 0f, false, false);
        Assert.True(flash.Out);
        Near(Color.red, Shade(a));
        Near(Color.red, Shade(b));

        Frames(30);
        // A is still running, so it is not restarted and stays red; true on b replaces its running
        // flash with blue.
        flash.In(new[] { a }, Color.blue, 1f, 1f, 0f, 0f, false, false);
        flash.In(new[] { b }, Color.blue, 1f, 1f, 0f, 0f, true, false);
        Near(Color.red, Shade(a));
        Near(Color.blue, Shade(b));
        Frames(45);
        // A's first flash has ended while b's newer one is still blue.
        Near(Color.white, Shade(a));
        Near(Color.blue, Shade(b));

        flash.Stop(targets, Color.red, 0f, 0f, 0f, 0f, false, false);
        // Stop brings b straight back to white, and 120 frames later both lamps remain white.
        Near(Color.white, Shade(b));
        Frames(120);
        Near(Color.white, Shade(a));
        Near(Color.white, Shade(b));
    }
}
