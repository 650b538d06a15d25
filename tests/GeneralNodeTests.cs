/*
 * Checks the general uScript nodes against worked values. The nodes covered are arithmetic and
 * conversions, lerps, Base64, date shifting, raycasts and overlap queries, rigidbody and collider
 * reads, parenting, instantiation, list nodes, mesh combining, camera rendering, PNG loading,
 * scene loading, and audio and particle playback. Each test builds its GameObjects, calls a node's
 * input method and checks the outputs, either with the exact Assert.Equal or with Same, which uses
 * Vector3's tolerant ==. Nodes that run over time are stepped one frame at a time with Frames and
 * polled through their driven or Update methods. The expected 29 to 31 frames for half-second
 * clips and effects imply frames of about a sixtieth of a second.
 */
using System;
using System.Globalization;
using System.IO;
using BigGustave;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The general nodes, called as a uScript graph calls them: an input, then the outputs;
/// driven and Update nodes are called once a frame while the scene steps.</summary>
public class GeneralNodeTests : SceneTest
{
    /// <summary>
    /// Uses Vector3 ==, which accepts a squared distance under 1e-10, so rounding from rotations
    /// and divisions does not fail the check. The message prints both vectors to one decimal.
    /// </summary>
    static void Same(Vector3 expected, Vector3 actual)
    {
        Assert.True(expected == actual, "expected " + expected + ", got " + actual);
    }

    /// <summary>
    /// The single component type passed in, a collider or a Rigidbody, goes on the new object. The
    /// layer matters for the masked queries.
    /// </summary>
    static GameObject Body(string name, Vector3 position, int layer, Type collider)
    {
        var go = new GameObject(name, collider);
        go.transform.position = position;
        go.layer = layer;
        return go;
    }

    [Fact]
    public void MathNodesComputeTheirResults()
    {
        // 1.5 and 2.25 are exact in binary, so their sum 3.75 can be compared exactly.
        new uScriptAct_AddTwoFloats().In(1.5f, 2.25f, out float f);
        Assert.Equal(3.75f, f);
        // int.MaxValue + 1 is expected to wrap to int.MinValue rather than throw.
        new uScriptAct_AddTwoInts().In(int.MaxValue, 1, out int i);
        Assert.Equal(int.MinValue, i);
        new uScriptAct_AddTwoVector2s().In(new Vector2(1, 2), new Vector2(3, -5), out Vector2 v2);
        Assert.Equal(new Vector2(4, -3), v2);
        new uScriptAct_AddTwoVector3s().In(new Vector3(1, 2, 3), new Vector3(4, 5, 6), out Vector3 v3);
        Same(new Vector3(5, 7, 9), v3);
        new uScriptAct_AddTwoVector4s().In(new Vector4(1, 2, 3, 4), new Vector4(1, 1, 1, 1), out Vector4 v4);
        Assert.Equal(new Vector4(2, 3, 4, 5), v4);
        new uScriptAct_MultiplyTwoVector3s().In(new Vector3(1, 2, 3), new Vector3(4, 5, 6), out v3);
        Same(new Vector3(4, 10, 18), v3);
        new uScriptAct_MultiplyVector2WithFloat().In(new Vector2(2, 3), 0.5f, out v2);
        Assert.Equal(new Vector2(1, 1.5f), v2);
        new uScriptAct_AngleAxisRotationQuaternion().In(90f, Vector3.up, out Quaternion q);
        // 90 degrees about up turns forward (0, 0, 1) into right (1, 0, 0).
        Same(Vector3.right, q * Vector3.forward);
    }

    [Fact]
    public void ConversionNodesConvert()
    {
        // 2.5 becomes 2. Truncation and rounding half to even both give that, so this case does
        // not tell them apart.
        new uScriptAct_ConvertFloatToInt().In(2.5f, out int i);
        Assert.Equal(2, i);
        new uScriptAct_ConvertIntToFloat().In(7, out float f);
        Assert.Equal(7f, f);
        new uScriptAct_ConvertIntToString().In(42, out string s);
        Assert.Equal("42", s);
        // 5 survives the round trip through a LayerMask unchanged.
        new uScriptAct_ConvertIntToLayerMask().In(5, out LayerMask mask);
        new uScriptAct_ConvertLayerMaskToInt().In(mask, out i);
        Assert.Equal(5, i);

        var toVector4 = new uScriptAct_ConvertQuaternionToVector4();
        toVector4.In(new Quaternion(0.1f, 0.2f, 0.3f, 0.9f), out Vector4 v);
        Assert.True(toVector4.Out);
        Assert.Equal(new Vector4(0.1f, 0.2f, 0.3f, 0.9f), v);
    }

    [Fact]
    public void LerpNodesClampTime()
    {
        // 0 + (10 − 0) × 0.25 = 2.5, and halfway from zero to (2, 4, 6) is (1, 2, 3).
        new uScriptAct_LerpFloat().In(0f, 10f, 0.25f, out float f);
        Assert.Equal(2.5f, f);
        new uScriptAct_LerpVector3().In(Vector3.zero, new Vector3(2, 4, 6), 0.5f, out Vector3 v);
        Same(new Vector3(1, 2, 3), v);
        // A time of 1.5 is clamped to 1, so the result is white and does not go beyond it.
        new uScriptAct_LerpColor().In(Color.black, Color.white, 1.5f, out Color c);
        Assert.True(c == Color.white);
        // Half of a 90-degree turn about up is a 45-degree turn about up.
        new uScriptAct_LerpQuaternion().In(Quaternion.identity, Quaternion.AngleAxis(90f, Vector3.up), 0.5f, out Quaternion q);
        Assert.True(q == Quaternion.AngleAxis(45f, Vector3.up), q.ToString());
    }

    [Fact]
    public void Base64EncodesAndDecodesAndRejectsBadText()
    {
        var encode = new uScriptAct_Base64StringEncode();
        var decode = new uScriptAct_Base64StringDecode();
        // In standard Base64 the bytes 1, 2, 3 give "AQID".
        encode.In(new byte[] { 1, 2, 3 }, out string text);
        Assert.Equal("AQID", text);
        decode.In(text, out object data);
        Assert.Equal(new byte[] { 1, 2, 3 }, data);

        // Text that is not Base64 gives an empty array, and a string passed in place of bytes
        // gives empty text.
        decode.In("not base64!", out data);
        Assert.Empty((byte[])data);
        encode.In("a string, not bytes", out text);
        Assert.Equal("", text);
    }

    [Fact]
    public void AddDateTimeShiftsAParsedDateAndKeepsAnUnparsableOne()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            var node = new uScriptAct_AddDateTime();
            // 9:15:07 PM is 21:15:07. Subtracting 2 hours and adding 30 minutes and 5 seconds
            // gives 19:45:12, and the +1 moves the date to the next day. "G" under the invariant
            // culture writes month/day/year with a 24-hour time.
            node.In("6/15/2008 9:15:07 PM", 1, -2, 30, 5, "G", out string result);
            Assert.Equal("06/16/2008 19:45:12", result);
            // Unparsable input comes back unchanged.
            node.In("not a date", 1, 0, 0, 0, "G", out result);
            Assert.Equal("not a date", result);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void RaycastsReportTheNearestHitOnTheMaskedLayers()
    {
        // The box at z = 2 on layer 8 and the sphere at z = 6 on layer 9 both lie in the path of a
        // ray along z.
        GameObject near = Body("near", new Vector3(0, 0, 2), 8, typeof(BoxCollider));
        Body("far", new Vector3(0, 0, 6), 9, typeof(SphereCollider));

        var cast = new uScriptAct_RaycastVector3();
        // The ray meets the box's near face at z = 1.5, that is 2 minus the default half-size 0.5.
        // The hit is therefore 1.5 away, with a normal pointing back along −z.
        cast.In(Vector3.zero, new Vector3(0, 0, 10), ~0, true, out GameObject hit, out float distance, out Vector3 point, out Vector3 normal);
        Assert.True(cast.Obstructed);
        Assert.Same(near, hit);
        Assert.Equal(1.5f, distance, 4);
        Same(new Vector3(0, 0, 1.5f), point);
        Same(Vector3.back, normal);

        // Excluding layer 8 lets the ray reach the sphere; masking only layer 8 out of a short ray misses.
        cast.In(Vector3.zero, new Vector3(0, 0, 10), 1 << 8, false, out hit, out distance, out point, out normal);
        // With mask 1 << 8 and false, layer 8 is skipped, and the ray reaches the sphere's surface
        // at 6 − 0.5 = 5.5. With 1 << 9 and true further down, only layer 9 is hit. The flag thus
        // chooses between hitting and skipping the masked layers.
        Assert.Equal("far", hit.name);
        Assert.Equal(5.5f, distance, 4);
        // A ray that ends at z = 1 stops short of the box face at 1.5. Nothing is hit, so hit is
        // null and the normal is up.
        cast.In(Vector3.zero, new Vector3(0, 0, 1), ~0, true, out hit, out distance, out point, out normal);
        Assert.True(cast.NotObstructed && !cast.Obstructed);
        Assert.Null(hit);
        Same(Vector3.up, normal);

        var start = new GameObject("start");
        var end = new GameObject("end");
        end.transform.position = new Vector3(0, 0, 10);
        var castObjects = new uScriptAct_RaycastGameObject();
        // The GameObject form casts from start's position to end's position.
        castObjects.In(start, end, 1 << 9, true, out hit, out distance, out point, out normal);
        Assert.True(castObjects.Obstructed);
        Assert.Equal("far", hit.name);
    }

    [Fact]
    public void RaycastAllListsEveryObjectHitSortedFromStartToEnd()
    {
        // far carries both a box and a sphere but is listed once. behind lies before the start of
        // the ray, and middle, on layer 3, is still hit with the full mask.
        GameObject far = Body("far", new Vector3(0, 0, 8), 0, typeof(BoxCollider));
        far.AddComponent<SphereCollider>();
        GameObject near = Body("near", new Vector3(0, 0, 2), 0, typeof(SphereCollider));
        GameObject middle = Body("middle", new Vector3(0, 0, 5), 3, typeof(BoxCollider));
        Body("behind", new Vector3(0, 0, -3), 0, typeof(BoxCollider));

        var node = new uScriptAct_RaycastAll();
        node.In(Vector3.zero, new Vector3(0, 0, 10), ~0, true, out GameObject[] hits, out int count);
        Assert.True(node.Obstructed);
        // Hits are ordered by distance from the start: 2, 5, 8.
        Assert.Equal(new[] { near, middle, far }, hits);
        Assert.Equal(3, count);

        // A ray along x meets nothing and gives an empty array, not null.
        node.In(Vector3.zero, new Vector3(10, 0, 0), ~0, true, out hits, out count);
        Assert.True(node.NotObstructed);
        Assert.Empty(hits);
    }

    [Fact]
    public void OverlapSphereFindsCollidersOnItsLayersAndCanDisableThem()
    {
        // The query is a sphere of radius 1 at the origin on layer 4. twice, spanning 0.5 to 1.5
        // on x, overlaps with both its colliders, and box, spanning 0.7 to 1.7 on y, overlaps as
        // well. The layer-5 object is masked out, and the one at x = 5 is out of reach.
        GameObject twice = Body("twice", new Vector3(1, 0, 0), 4, typeof(SphereCollider));
        twice.AddComponent<BoxCollider>();
        GameObject box = Body("box", new Vector3(0, 1.2f, 0), 4, typeof(BoxCollider));
        Body("other layer", Vector3.zero, 5, typeof(SphereCollider));
        Body("out of reach", new Vector3(5, 0, 0), 4, typeof(SphereCollider));

        var node = new uScriptAct_OverlapSphere();
        node.In(Vector3.zero, 1f, 1 << 4, false, false, out GameObject[] objects, out int count);
        // Three colliders: two on twice and one on box.
        Assert.Equal(3, count);
        // With both flags set, each object is listed once and its colliders are left disabled, so
        // the next query finds none.
        node.In(Vector3.zero, 1f, 1 << 4, true, true, out objects, out count);
        Assert.Equal(new[] { twice, box }, objects);
        Assert.False(box.GetComponent<Collider>().enabled);
        node.In(Vector3.zero, 1f, 1 << 4, true, false, out objects, out count);
        Assert.Equal(0, count);
    }

    [Fact]
    public void ExplosionForcePushesABodyAwayFromThePoint()
    {
        // A mass of 2 at a distance of 5 from the blast.
        GameObject target = Body("crate", new Vector3(0, 0, 5), 0, typeof(Rigidbody));
        var body = target.GetComponent<Rigidbody>();
        body.mass = 2f;
        var node = new uScriptAct_AddExplosionForce();
        node.In(target, 10f, Vector3.zero, 10f, 0f, ForceMode.Impulse);
        // Force 10, scaled by 1 − 5/10 for the distance, is an impulse of 5; divided by the mass
        // of 2, it gives a velocity of 2.5 along z.
        Same(new Vector3(0, 0, 2.5f), body.velocity);
        // An object without a Rigidbody is expected to be passed over without an exception.
        node.In(new GameObject("no body"), 10f, Vector3.zero, 0f, 0f, ForceMode.Impulse);
    }

    [Fact]
    public void RigidbodyAndSphereColliderQueriesReadTheComponents()
    {
        var go = new GameObject("ball", typeof(Rigidbody), typeof(SphereCollider));
        go.GetComponent<Rigidbody>().mass = 4f;
        go.GetComponent<Rigidbody>().isKinematic = true;
        var sphere = go.GetComponent<SphereCollider>();
        sphere.center = Vector3.one;
        // The scale (1, 3, 2) applies to the sphere centred at (1, 1, 1) with the default radius
        // 0.5.
        go.transform.localScale = new Vector3(1, 3, 2);

        new uScriptAct_GetRigidbodyMass().In(go, out float mass);
        Assert.Equal(4f, mass);
        new uScriptAct_GetRigidbodyKinematic().In(go, out bool kinematic);
        Assert.True(kinematic);
        var dimensions = new uScriptAct_GetSphereColliderDimensions();
        // With the flag set, the centre is scaled to (1, 3, 2) and the radius by the largest axis,
        // 0.5 × 3 = 1.5. Without it, the raw centre and radius come back.
        dimensions.In(go, out Vector3 center, out float radius, true);
        Same(new Vector3(1, 3, 2), center);
        Assert.Equal(1.5f, radius);
        dimensions.In(go, out center, out radius, false);
        Same(Vector3.one, center);
        Assert.Equal(0.5f, radius);

        var bare = new GameObject("bare");
        new uScriptAct_GetRigidbodyMass().In(bare, out mass);
        dimensions.In(bare, out center, out radius, true);
        // With no Rigidbody or SphereCollider, the outputs fall back to 0.
        Assert.Equal(0f, mass);
        Assert.Equal(0f, radius);
    }

    [Fact]
    public void SetParentMovesChildrenAndChildCountCountsThem()
    {
        var parent = new GameObject("parent");
        parent.transform.position = new Vector3(10, 0, 0);
        var a = new GameObject("a");
        a.transform.position = new Vector3(1, 2, 3);
        var b = new GameObject("b");
        var setParent = new uScriptAct_SetParent();
        // The null entry is skipped, and a keeps its world position (1, 2, 3) under the parent at
        // x = 10.
        setParent.In(new[] { a, null, b }, parent);
        Assert.Same(parent.transform, a.transform.parent);
        Same(new Vector3(1, 2, 3), a.transform.position);
        b.SetActive(false);

        var count = new uScriptAct_GetTransformChildCount();
        // With the flag off every child counts; with it on, the inactive b is left out.
        count.In(parent.transform, false, out int children);
        Assert.Equal(2, children);
        count.In(parent.transform, true, out children);
        Assert.Equal(1, children);

        // A null parent detaches a, leaving b as the only child.
        setParent.In(new[] { a }, null);
        Assert.Null(a.transform.parent);
        count.In(parent.transform, false, out children);
        Assert.Equal(1, children);
    }

    [Fact]
    public void InstantiateClonesTheTargetWhereAskedWithOrWithoutTheSuffix()
    {
        var prefab = new GameObject("Crate", typeof(Rigidbody));
        prefab.GetComponent<Rigidbody>().mass = 3f;
        new GameObject("Lid").transform.parent = prefab.transform;
        var node = new uScriptAct_InstantiateGameObject();
        Quaternion turn = Quaternion.AngleAxis(90f, Vector3.up);

        // Without the suffix, the clone keeps the name Crate. It takes the given position and
        // rotation and keeps the child Lid and the prefab's Rigidbody mass.
        node.In(prefab, new Vector3(1, 2, 3), turn, false, out GameObject plain);
        Assert.NotSame(prefab, plain);
        Assert.Equal("Crate", plain.name);
        Same(new Vector3(1, 2, 3), plain.transform.position);
        Assert.True(plain.transform.rotation == turn);
        Assert.Equal(1, plain.transform.childCount);
        new uScriptAct_GetRigidbodyMass().In(plain, out float mass);
        Assert.Equal(3f, mass);

        node.In(prefab, Vector3.zero, Quaternion.identity, true, out GameObject suffixed);
        // With the suffix set, the name gains "(Clone)"; a null target gives a null clone.
        Assert.Equal("Crate(Clone)", suffixed.name);
        node.In(null, Vector3.zero, Quaternion.identity, true, out suffixed);
        Assert.Null(suffixed);
    }

    [Fact]
    public void ListNodesAddAndFindWhatIsNotInTheList()
    {
        GameObject a = new GameObject("a"), b = new GameObject("b"), c = new GameObject("c");
        GameObject[] list = { a };
        var add = new uScriptAct_AddToListGameObject();
        // AddToEnd appends at the end even though the index given is 0.
        add.AddToEnd(b, 0, ref list, out int size);
        Assert.Equal(new[] { a, b }, list);
        // Index 1 inserts c before b, giving a, c, b and a size of 3.
        add.AddAtIndex(c, 1, ref list, out size);
        Assert.Equal(new[] { a, c, b }, list);
        Assert.Equal(3, size);
        // Index 4 lies past the end of a three-item list, so nothing is added and size is 0.
        add.AddAtIndex(c, 4, ref list, out size);
        Assert.Equal(3, list.Length);
        Assert.Equal(0, size);

        var d = new GameObject("d");
        var test = new uScriptAct_IsNotInListGameObject();
        GameObject[] shortList = { a, b };
        // InList is set and NotInList cleared although d is missing: one of the inputs being in
        // the list is enough. missing still lists d.
        test.TestIfInList(new[] { a, d }, ref shortList, out GameObject[] missing);
        Assert.True(test.InList && !test.NotInList);
        Assert.Equal(new[] { d }, missing);
        // With neither c nor d in the list, NotInList is set and both are reported missing.
        test.TestIfInList(new[] { c, d }, ref shortList, out missing);
        Assert.True(test.NotInList);
        Assert.Equal(new[] { c, d }, missing);
    }

    /// <summary>
    /// Gives the object a one-triangle mesh on (0, 0, 0), (1, 0, 0) and (0, 0, 1). It is placed at
    /// localPosition under parent, or at that world position when parent is null.
    /// </summary>
    static GameObject MeshObject(string name, Transform parent, Vector3 localPosition)
    {
        var go = new GameObject(name, typeof(MeshFilter), typeof(MeshRenderer));
        go.transform.SetParent(parent, false);
        go.transform.localPosition = localPosition;
        go.GetComponent<MeshFilter>().sharedMesh = new Mesh
        {
            vertices = new[] { Vector3.zero, Vector3.right, Vector3.forward },
            triangles = new[] { 0, 1, 2 },
        };
        return go;
    }

    [Fact]
    public void CombineChildMeshesJoinsTheWholeHierarchyIntoTheTarget()
    {
        // root at x = 10 has a MeshFilter but no mesh. child sits at local (1, 0, 0) under it, and
        // grandchild at local (0, 1, 0) under child.
        var root = new GameObject("root", typeof(MeshFilter));
        root.transform.position = new Vector3(10, 0, 0);
        GameObject child = MeshObject("child", root.transform, new Vector3(1, 0, 0));
        GameObject grandchild = MeshObject("grandchild", child.transform, new Vector3(0, 1, 0));

        new uScriptAct_CombineChildMeshes().In(root, root, true, false);
        Mesh combined = root.GetComponent<MeshFilter>().sharedMesh;
        // Vertices come out in root's local space: first child's triangle offset by (1, 0, 0),
        // then grandchild's offset by (1, 1, 0). Vertex 5, the grandchild's (0, 0, 1), is
        // therefore (1, 1, 1), and the second triangle's indices start at 3.
        Assert.Equal(6, combined.vertexCount);
        Same(new Vector3(1, 0, 0), combined.vertices[0]);
        Same(new Vector3(1, 1, 0), combined.vertices[3]);
        Same(new Vector3(1, 1, 1), combined.vertices[5]);
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, combined.triangles);
        // The source renderers are switched off, and child's own mesh keeps its 3 vertices.
        Assert.False(child.GetComponent<Renderer>().enabled);
        Assert.False(grandchild.GetComponent<Renderer>().enabled);
        Assert.Equal(3, child.GetComponent<MeshFilter>().sharedMesh.vertexCount);
    }

    [Fact]
    public void StaticBatchingMarksTheRenderersUnderTheRoot()
    {
        var root = new GameObject("batch");
        GameObject a = MeshObject("a", root.transform, Vector3.zero);
        GameObject b = MeshObject("b", a.transform, Vector3.one);
        GameObject outside = MeshObject("outside", null, Vector3.zero);
        // Renderers at any depth under the root are marked, including b under a; one outside the
        // hierarchy is not.
        new uScriptAct_CombineForStaticBatching().In(root);
        Assert.True(a.GetComponent<Renderer>().isPartOfStaticBatch);
        Assert.True(b.GetComponent<Renderer>().isPartOfStaticBatch);
        Assert.False(outside.GetComponent<Renderer>().isPartOfStaticBatch);
    }

    [Fact]
    public void CameraRendersIntoAnOverrideTextureAndReadsItBack()
    {
        var go = new GameObject("camera", typeof(Camera));
        var camera = go.GetComponent<Camera>();
        camera.backgroundColor = Color.red;
        var target = new RenderTexture(4, 2, 16);
        new uScriptAct_CameraForceRender().In(go, target);
        // Rendering fills the override texture with the background colour, checked here at its
        // top-right pixel (3, 1), and leaves targetTexture as it was.
        Assert.True(target.GetPixel(3, 1) == Color.red);
        Assert.Null(camera.targetTexture);

        var active = new RenderTexture(1, 1, 0);
        RenderTexture.active = active;
        var toTexture = new uScriptAct_CameraForceRenderToTexture2D();
        camera.backgroundColor = Color.green;
        // The Texture2D takes the render texture's 3 × 2 size. The camera's targetTexture and the
        // active render texture set just before are both put back.
        toTexture.In(go, new RenderTexture(3, 2, 16), out Texture2D result);
        Assert.Equal(3, result.width);
        Assert.Equal(2, result.height);
        Assert.True(result.GetPixel(2, 1) == Color.green);
        Assert.Null(camera.targetTexture);
        Assert.Same(active, RenderTexture.active);

        // A null render texture gives no Texture2D.
        toTexture.In(go, null, out result);
        Assert.Null(result);
    }

    [Fact]
    public void PngLoadsFromAWrittenFileAndFailsForAMissingOne()
    {
        // A 1 × 2 PNG with red in row 0 and blue in row 1. PNG rows run from the top, while
        // Texture2D's y runs up from the bottom, so red is read back at y = 1 and blue at y = 0.
        PngBuilder png = PngBuilder.Create(1, 2, true);
        png.SetPixel(255, 0, 0, 0, 0);
        png.SetPixel(0, 0, 255, 0, 1);
        // A uniquely named temporary file, deleted in the finally block whatever the outcome.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
        File.WriteAllBytes(path, png.Save());
        try
        {
            var node = new uScriptAct_LoadTexture2DFromPNG();
            node.In("file://" + path, out Texture2D texture, false, false);
            Assert.True(node.Out);
            Assert.False(node.Loaded || node.Failed);
            int frames = 0;
            bool driving = true;
            // Steps up to 10 frames, calling DrivenDelay after each one as the graph would, until
            // Loaded fires. DrivenDelay must keep returning true while the load is being driven.
            while (driving && !node.Loaded && frames < 10)
            {
                Frames(1);
                frames++;
                driving = node.DrivenDelay(out texture);
            }
            Assert.True(node.Loaded && driving);
            Assert.Equal(1, texture.width);
            Assert.Equal(2, texture.height);
            Assert.True(texture.GetPixel(0, 1) == Color.red);
            Assert.True(texture.GetPixel(0, 0) == Color.blue);

            // A missing file is expected to fail at once, before any frame is stepped. It then
            // stops the driving and gives a null texture.
            node.In("file://" + path + ".missing/none.png", out texture, false, false);
            Assert.True(node.Failed);
            Assert.False(node.Loaded);
            Assert.False(node.DrivenDelay(out texture));
            Assert.Null(texture);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void LevelLoadFinishesForARegisteredSceneAndAnUnknownOne()
    {
        // Only registered scenes can be loaded.
        SceneManager.RegisterScene("Level2");
        var node = new uScriptAct_LoadLevelAsync();
        node.In("Level2", false, out float progress);
        Assert.True(node.Out);
        Assert.False(node.Loaded);
        int frames = 0;
        while (!node.Loaded)
        {
            Frames(1);
            frames++;
            // Each update keeps the node driven without firing Out again. The load finishes on the
            // second frame with progress 1.
            Assert.True(node.DrivenUpdate(out progress));
            Assert.False(node.Out);
        }
        Assert.Equal(2, frames);
        Assert.Equal(1f, progress);
        Assert.Equal(new[] { "Level2" }, SceneManager.loadedSceneNames);

        // An unknown scene can't start: Loaded still fires on the first update.
        node.In("Nowhere", true, out progress);
        Frames(1);
        Assert.True(node.DrivenUpdate(out progress));
        Assert.True(node.Loaded);
        // Nothing new is loaded for the unknown scene.
        Assert.Equal(new[] { "Level2" }, SceneManager.loadedSceneNames);
    }

    [Fact]
    public void AudioPlaybackRaisesFinishedOnceWhenTheClipEnds()
    {
        var go = new GameObject("speaker", typeof(AudioSource));
        // The source starts with a 10-second clip (441000 / 44100). Play swaps in the half-second
        // beep (22050 / 44100).
        go.GetComponent<AudioSource>().clip = AudioClip.Create("long", 441000, 1, 44100, false);
        AudioClip beep = AudioClip.Create("beep", 22050, 1, 44100, false);
        var node = new uScriptAct_PlayAudioSourceSingleArgument();
        int finished = 0;
        node.Finished += (sender, e) => finished++;

        node.Play(go, beep);
        Assert.Same(beep, go.GetComponent<AudioSource>().clip);
        // Records the first frame on which Finished has fired. Half a second at about 60 frames a
        // second lands between 29 and 31.
        int finishedAt = 0;
        for (int frame = 1; frame <= 40; frame++)
        {
            Frames(1);
            node.Update();
            finishedAt = finishedAt == 0 && finished > 0 ? frame : finishedAt;
        }
        Assert.Equal(1, finished);
        Assert.InRange(finishedAt, 29, 31);

        // A second play that is stopped before its end raises no further Finished, even after 40
        // more frames.
        node.Play(go, null);
        Frames(5);
        node.Stop(go, null);
        Frames(40);
        node.Update();
        Assert.Equal(1, finished);
    }

    [Fact]
    public void ParticlePlaybackReachesFinishedWithItsChildren()
    {
        var effect = new GameObject("effect", typeof(ParticleSystem));
        // A half-second effect with a child system that plays along with it.
        effect.GetComponent<ParticleSystem>().duration = 0.5f;
        var spark = new GameObject("spark", typeof(ParticleSystem));
        spark.transform.parent = effect.transform;
        var node = new uScriptAct_PlayParticleSystem();

        node.Play(effect);
        Assert.True(node.Out);
        Assert.True(spark.GetComponent<ParticleSystem>().isPlaying);
        int frames = 0;
        while (!node.Finished)
        {
            Frames(1);
            frames++;
            // DrivenUpdate returns true while the effect plays and does not fire Out again; once
            // Finished has fired it returns false.
            Assert.True(node.DrivenUpdate());
            Assert.False(node.Out);
        }
        Assert.InRange(frames, 29, 31);
        Assert.False(node.DrivenUpdate());

        // Stopped after 5 frames, the node stops driving without Finished, and the child stops as
        // well.
        node.Play(effect);
        Frames(5);
        node.Stop(effect);
        Assert.False(node.DrivenUpdate());
        Assert.False(node.Finished);
        Assert.False(spark.GetComponent<ParticleSystem>().isPlaying);
    }
}
