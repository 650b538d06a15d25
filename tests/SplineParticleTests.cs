/*
 * Exercises the spline graph nodes and the pooled particle nodes by calling each node's In or Stop
 * directly, as a graph would, and then checking its outputs and the scene objects. The spline test
 * builds one spline from node objects and checks its length, its node list, lookup by index and
 * sampling by parameter. The particle tests load a prefab into the pool with
 * uScriptAct_LoadParticlePooled, then play, stop and count copies through
 * uScriptAct_PlayParticlePooled, advancing the scene with Frames between steps. xUnit makes a new
 * instance for each test, so the finished counter shared by that test's Player nodes starts at
 * zero.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The Super Spline nodes and the pooled particle nodes, driven as a uScript graph drives them.</summary>
public class SplineParticleTests : SceneTest
{
    /// <summary>
    /// A spline control point: an object carrying a SplineNode, placed on the ground plane (y = 0)
    /// at x, z.
    /// </summary>
    static GameObject Node(float x, float z)
    {
        GameObject node = new GameObject("node", typeof(SplineNode));
        node.transform.position = new Vector3(x, 0f, z);
        return node;
    }

    /// <summary>
    /// Compares points or unit directions within 0.01, because sampled spline values are computed
    /// and never match exactly.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", got " + actual);
    }

    [Fact]
    public void AddedNodesMakeTheSplineThatIsMeasuredListedAndSampled()
    {
        GameObject spline = new GameObject("spline", typeof(Spline));
        GameObject a = Node(0f, 0f), b = Node(10f, 0f), c = Node(10f, 10f);
        var add = new uScriptAct_AddSplineNodes();
        var getLength = new uScriptAct_GetSplineLength();
        float length;

        add.In(spline, new[] { a, c }, -1, true);
        getLength.In(spline, out length);
        // With only a and c the spline is the straight diagonal from (0,0,0) to (10,0,10), so its
        // length is sqrt(10² + 10²) = sqrt(200) ≈ 14.142, checked to three decimals.
        Assert.Equal(Mathf.Sqrt(200f), length, 3);

        // Inserted between a and c; the null and the object without a SplineNode are skipped.
        add.In(spline, new[] { b, null, new GameObject("plain") }, 1, true);
        GameObject[] nodes;
        int nodeCount;
        new uScriptAct_GetSplineNodes().In(spline, out nodes, out nodeCount);
        // b lands between a and c, so index 1 inserts before the node that was at 1 rather than
        // replacing it.
        Assert.Equal(new[] { a, b, c }, nodes);
        Assert.Equal(3, nodeCount);
        var getNode = new uScriptAct_GetSplineNode();
        GameObject node;
        getNode.In(spline, 1, out node);
        Assert.Same(b, node);
        // Out-of-range indexes, 3 on a three-node spline and -1, give null instead of throwing.
        getNode.In(spline, 3, out node);
        Assert.Null(node);
        getNode.In(spline, -1, out node);
        Assert.Null(node);

        // A curve through a, b and c in that order is at least as long as the corner a-b-c.
        getLength.In(spline, out length);
        // The corner a-b-c measures 10 + 10 = 20; the upper bound of 21 allows for the bend the
        // curve takes round b.
        Assert.InRange(length, 20f, 21f);

        // The corner is symmetric about b, so b is half way along; the parameter is clamped.
        var getPosition = new uScriptAct_GetSplinePositionAtParam();
        var getRotation = new uScriptAct_GetSplineRotationAtParam();
        var getBoth = new uScriptAct_GetSplinePositionRotationAtParam();
        // Each entry holds a parameter, the node expected at that point and the expected forward
        // direction: +x leaving a, the diagonal at b, +z arriving at c; -1 and 2 check clamping to
        // 0 and 1.
        var samples = new (float param, GameObject at, Vector3 heading)[]
        {
            (0f, a, Vector3.right), (0.5f, b, new Vector3(1f, 0f, 1f).normalized), (1f, c, Vector3.forward),
            (-1f, a, Vector3.right), (2f, c, Vector3.forward),
        };
        foreach (var sample in samples)
        {
            Vector3 position, bothPosition;
            Quaternion rotation, bothRotation;
            getPosition.In(spline, sample.param, out position);
            getRotation.In(spline, sample.param, out rotation);
            getBoth.In(spline, sample.param, out bothPosition, out bothRotation);
            Near(sample.at.transform.position, position);
            // Only the heading is compared, through where the rotation turns Vector3.forward, so
            // roll about that axis is not checked.
            Near(sample.heading, rotation * Vector3.forward);
            // The combined node must agree with the two separate nodes at every sample.
            Near(position, bothPosition);
            Near(rotation * Vector3.forward, bothRotation * Vector3.forward);
        }

        // Index past the end appends; without Update the curve stays as it was.
        GameObject d = Node(10f, 20f);
        add.In(spline, new[] { d }, 99, false);
        getNode.In(spline, 3, out node);
        Assert.Same(d, node);
        float before = length;
        getLength.In(spline, out length);
        Assert.Equal(before, length);
        Vector3 end;
        // Parameter 1 still lands on c rather than on d, so sampling also uses the curve as it was
        // last updated.
        getPosition.In(spline, 1f, out end);
        Near(c.transform.position, end);
    }

    /// <summary>
    /// A bare particle-system object with the given duration in seconds; the same object is passed
    /// to both the load and the play nodes.
    /// </summary>
    static GameObject Prefab(float duration)
    {
        GameObject prefab = new GameObject("pfx", typeof(ParticleSystem));
        prefab.GetComponent<ParticleSystem>().duration = duration;
        return prefab;
    }

    static void Load(GameObject prefab, int maxInstances, bool allowPoolGrowth)
    {
        // A fresh load node on each call. The LoadPooled test shows that a node which has already
        // loaded ignores later loads.
        new uScriptAct_LoadParticlePooled().In(prefab, maxInstances, allowPoolGrowth);
    }

    /// <summary>
    /// Counts Finished events from every node made by Player in the current test.
    /// </summary>
    int finished;

    /// <summary>A Play Pooled node whose Finished events are counted in finished.</summary>
    uScriptAct_PlayParticlePooled Player()
    {
        var play = new uScriptAct_PlayParticlePooled();
        play.Finished += (sender, args) => finished++;
        return play;
    }

    /// <summary>How many copies Play Pooled can have out at once. They are stopped and taken back after.</summary>
    static int Pooled(GameObject prefab)
    {
        // Plays copies with fresh nodes until one returns null, so plays holds one more node than
        // there were copies; hence Count - 1. Every node is then stopped, and one frame passes so
        // the stopped copies are back before the next call.
        var plays = new List<uScriptAct_PlayParticlePooled>();
        GameObject instance;
        do
        {
            var play = new uScriptAct_PlayParticlePooled();
            play.In(prefab, Vector3.zero, true, null, false, out instance);
            plays.Add(play);
        }
        while (instance != null);
        foreach (var play in plays)
        {
            play.Stop(prefab, Vector3.zero, true, null, false, out instance);
        }
        Frames(1);
        return plays.Count - 1;
    }

    [Fact]
    public void LoadPooledFillsThePoolOnceAndGrowsItOnlyWhenAllowed()
    {
        GameObject prefab = Prefab(1f);
        var load = new uScriptAct_LoadParticlePooled();
        // A null prefab still fires Out but creates no ParticleManager.
        load.In(null, 2, false);
        Assert.True(load.Out);
        Assert.False(ParticleManager.InstanceExists);

        // Nothing pooled counts as not loaded, so the same node tries again.
        load.In(prefab, 0, false);
        load.In(prefab, 2, false);
        Assert.Equal(2, Pooled(prefab));

        // This node has already loaded once, so asking for 5 with growth allowed changes nothing:
        // the pool stays at 2.
        load.In(prefab, 5, true);
        Assert.Equal(2, Pooled(prefab));
        // A fresh node asking for 4 without growth leaves the pool at 2; with growth allowed it
        // becomes 4.
        Load(prefab, 4, false);
        Assert.Equal(2, Pooled(prefab));
        Load(prefab, 4, true);
        Assert.Equal(4, Pooled(prefab));
    }

    [Fact]
    public void PlayPooledPlacesACopyAtAWorldPositionOrUnderAParent()
    {
        GameObject prefab = Prefab(1f);
        Load(prefab, 2, false);
        GameObject parent = new GameObject("parent");
        parent.transform.position = new Vector3(100f, 0f, 0f);
        var play = new uScriptAct_PlayParticlePooled();
        GameObject instance;

        // With true the position is taken in world space even though the copy is parented: it sits
        // at (1,2,3) under a parent at x = 100.
        play.In(prefab, new Vector3(1f, 2f, 3f), true, parent.transform, false, out instance);
        Assert.True(play.Out);
        Assert.NotSame(prefab, instance);
        Assert.Same(parent.transform, instance.transform.parent);
        Near(new Vector3(1f, 2f, 3f), instance.transform.position);
        Assert.True(instance.activeInHierarchy && instance.GetComponent<ParticleSystem>().isPlaying);

        // With false the same position is relative to the parent: (100,0,0) + (1,2,3) = (101,2,3).
        play.In(prefab, new Vector3(1f, 2f, 3f), false, parent.transform, false, out instance);
        Near(new Vector3(101f, 2f, 3f), instance.transform.position);

        // Both copies are out: the pool refuses, Out still fires.
        play.In(prefab, Vector3.zero, true, null, false, out instance);
        Assert.Null(instance);
        Assert.True(play.Out);
    }

    [Fact]
    public void SingleInstanceKeepsTheLiveCopyAndStopEndsIt()
    {
        GameObject prefab = Prefab(1f);
        Load(prefab, 2, false);
        var play = Player();
        GameObject first, again;

        // The last argument true keeps one live copy: a second call while the first is still
        // playing returns that same copy and does not fire Out.
        play.In(prefab, Vector3.zero, true, null, true, out first);
        Assert.True(play.Out);
        Frames(1);
        play.In(prefab, Vector3.zero, true, null, true, out again);
        Assert.Same(first, again);
        Assert.False(play.Out);

        // Stop returns null and does not fire Out. The system stops at once, the object is
        // deactivated a frame later, and a copy cut short this way does not count as Finished.
        play.Stop(prefab, Vector3.zero, true, null, true, out again);
        Assert.Null(again);
        Assert.False(play.Out);
        Assert.False(first.GetComponent<ParticleSystem>().isPlaying);
        Frames(1);
        Assert.False(first.activeSelf);
        Assert.Equal(0, finished);

        // Once the copy has been stopped, the next single-instance play starts afresh and fires
        // Out again.
        play.In(prefab, Vector3.zero, true, null, true, out again);
        Assert.True(play.Out);
        Assert.True(again.GetComponent<ParticleSystem>().isPlaying);
    }

    [Fact]
    public void FinishedFiresOnceWhenTheLastCopyPlaysToItsEnd()
    {
        GameObject prefab = Prefab(0.5f);
        Load(prefab, 2, false);
        var play = Player();
        GameObject older, last;

        play.In(prefab, Vector3.zero, true, null, false, out older);
        Frames(10);
        play.In(prefab, Vector3.zero, true, null, false, out last);

        // The older copy ends and is taken back, but it is no longer the node's own.
        Frames(29);
        // By now older has run 39 frames and last has run 29; three frames more end last as well.
        // Finished fires only for last, and only once: 30 further frames add nothing.
        Assert.False(older.activeSelf);
        Assert.True(last.activeSelf);
        Assert.Equal(0, finished);

        Frames(3);
        Assert.Equal(1, finished);
        Assert.False(last.activeSelf);
        Frames(30);
        Assert.Equal(1, finished);
    }

    [Fact]
    public void ACopyCutShortIsTakenBackWithoutFinished()
    {
        GameObject prefab = Prefab(1f);
        Load(prefab, 1, false);
        var play = Player();
        GameObject parent = new GameObject("parent");
        GameObject first, again;

        // The copy is placed under parent in local space; deactivating parent cuts it short, and
        // after a frame it is back in the pool with no Finished.
        play.In(prefab, Vector3.zero, false, parent.transform, false, out first);
        parent.SetActive(false);
        Frames(1);
        Assert.Equal(0, finished);

        // Back in the pool of one, so it plays again; then it goes with the object it is under.
        GameObject doomed = new GameObject("doomed");
        play.In(prefab, Vector3.zero, false, doomed.transform, false, out again);
        Assert.Same(first, again);
        Object.Destroy(doomed);
        Frames(2);
        Assert.Equal(0, finished);
        // The pool of one was loaded without growth, and its copy was destroyed with doomed
        // instead of being returned, so nothing is left to hand out.
        play.In(prefab, Vector3.zero, true, null, false, out again);
        Assert.Null(again);
    }
}
