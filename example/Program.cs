// The start: does the host's part, as the game's scene and a uScript graph would. It builds a
// small structure of blocks round a power core, sends the signals the graph sends, steps frames,
// cuts part of the structure off, steps on, and prints which blocks fell, when, and the
// "VoxelRigidBodies" count.
using System;
using UnityEngine;

static class Program
{
    const float Frame = 1f / 60f;

    static void Main()
    {
        new GameObject("PersistentData").AddComponent<PersistentData>();

        // The manager hears the blocks' signals as the graph's Receive Signal (Game Object) would.
        GameObject manager = new GameObject("VoxelManager");
        float since = 0f;
        manager.AddComponent<uScript_ReceiveSignalGameObject>().OnReceiveSignal += (sender, args) =>
            Console.WriteLine("  t={0,5:F2} s  {1} {2}", Time.time - since, args.Signal, args.EventData.name);

        // A row along x from the core and a column up from it: Core A B C D, with E and F on Core.
        string[] names = { "Core", "A", "B", "C", "D", "E", "F" };
        Vector3[] places = { Vector3.zero, new Vector3(1f, 0f, 0f), new Vector3(2f, 0f, 0f), new Vector3(3f, 0f, 0f),
                             new Vector3(4f, 0f, 0f), new Vector3(0f, 1f, 0f), new Vector3(0f, 2f, 0f) };
        GameObject[] blocks = new GameObject[names.Length];
        for(int i = 0; i < blocks.Length; i++)
        {
            blocks[i] = MakeBlock(names[i], manager.transform);
        }

        // The blocks' Start runs on the first frame; the graph sends nothing before it.
        Time.Step(Frame);

        uScriptAct_SendSignalColor sendColor = new uScriptAct_SendSignalColor();
        uScriptAct_SendSignalVector3 sendVector3 = new uScriptAct_SendSignalVector3();
        uScriptAct_SendSignalGameObject sendGameObject = new uScriptAct_SendSignalGameObject();
        sendColor.SetParent(manager);
        sendVector3.SetParent(manager);
        sendGameObject.SetParent(manager);

        Console.WriteLine("Placing {0} blocks; Core is the power core.", blocks.Length);
        for(int i = 0; i < blocks.Length; i++)
        {
            sendColor.SendSignal(blocks[i], "VoxelColor", (i == 0) ? Color.yellow : Color.grey);
            sendVector3.SendSignal(blocks[i], "Detach", places[i]);
        }

        // No Send Signal (Int) node is in the game: the graph's int signal reaches the receiver as
        // such a node would deliver it.
        blocks[0].GetComponent<uScript_ReceiveSignalInt>().OnIncomingSignal(blocks[0], "SetSpecialType", (int)VoxelBehavior.Type.PowerCore);
        Time.Step(Frame, 40);

        Console.WriteLine("Setting the blocks up for gameplay (times from now):");
        since = Time.time;
        for(int i = 0; i < blocks.Length; i++)
        {
            sendGameObject.SendSignal(blocks[i], "SetupForGameplay", manager);
        }

        Time.Step(Frame, 120);
        Console.WriteLine("After 2 s, blocks in the structure: {0}", Standing(blocks, manager));

        Console.WriteLine("Cutting B off the structure (times from now):");
        since = Time.time;
        sendGameObject.SendSignal(blocks[2], "RigidBodyEnable", manager);
        Time.Step(Frame, 360);

        Console.WriteLine("After 6 s more, blocks in the structure: {0}", Standing(blocks, manager));
        Console.WriteLine("VoxelRigidBodies = {0}", PersistentData.Instance.GetIntElementForCaching("VoxelRigidBodies", "Default", PersistentData.DataType.Temporary).DataValue);
    }

    /// <summary>A block as the game's prefab holds it; it wakes once its fields are set.</summary>
    static GameObject MakeBlock(string name, Transform parent)
    {
        GameObject block = new GameObject(name);
        block.SetActive(false);
        block.transform.parent = parent;

        GameObject mesh = new GameObject(name + " mesh", typeof(MeshFilter), typeof(MeshRenderer));
        mesh.transform.parent = block.transform;
        Voxel voxel = mesh.AddComponent<Voxel>();
        GameObject body = new GameObject(name + " body", typeof(Rigidbody), typeof(BoxCollider));
        body.transform.parent = block.transform;

        block.AddComponent<BoxCollider>();
        block.AddComponent<VoxelNodeRoot>();
        block.AddComponent<VoxelNode>().voxelComp = voxel;
        VoxelBehavior behavior = block.AddComponent<VoxelBehavior>();
        behavior.meshObject = mesh;
        behavior.rigidBodyObject = body;
        block.SetActive(true);
        return block;
    }

    static string Standing(GameObject[] blocks, GameObject manager)
    {
        string list = "";
        foreach(GameObject block in blocks)
        {
            if(block.transform.parent == manager.transform)
            {
                list += block.name + " ";
            }
        }
        return list.TrimEnd();
    }
}
