/*
 * Exercises the persistent-data store and the uScript nodes that read, add to, clear, list, watch
 * and modify its values. Values live in a PersistentData component, reached by the nodes without
 * being handed it, and are keyed by key, collection and slot. The Persistent and Temporary slots
 * are separate, and All writes, clears and lists both. Nodes cache the element they resolve, so
 * the tests check three things: a later Set is seen through the cache, a removed element is
 * neither read nor written, and destroying the store drops its values. Listener and modifier
 * components placed on GameObjects feed the event nodes, the modifier node and the objective
 * rewards.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PersistentDataTests : SceneTest
{
    /// <summary>
    /// Short names for the three slots used in every call below; All stands for Persistent and
    /// Temporary together.
    /// </summary>
    const PersistentData.DataType Saved = PersistentData.DataType.Persistent;
    const PersistentData.DataType Temp = PersistentData.DataType.Temporary;
    const PersistentData.DataType All = PersistentData.DataType.All;

    /// <summary>
    /// Only the component is created; nodes find the store themselves, so a test that never calls
    /// this runs with no store at all.
    /// </summary>
    static PersistentData Store()
    {
        return new GameObject("PersistentData").AddComponent<PersistentData>();
    }

    /// <summary>
    /// A fresh node on each call keeps a cached element from an earlier read out of the result; the
    /// default comes back when the key is absent from that slot and collection.
    /// </summary>
    static int GetInt(string key, PersistentData.DataType type, int defaultValue = 0, string collection = "Default")
    {
        int value;
        new uScriptAct_GetPersistentDataInt().In(key, collection, type, defaultValue, out value);
        return value;
    }

    /// <summary>
    /// Same as GetInt for floats, always in the Default collection with a default of 0.
    /// </summary>
    static float GetFloat(string key, PersistentData.DataType type)
    {
        float value;
        new uScriptAct_GetPersistentDataFloat().In(key, "Default", type, 0f, out value);
        return value;
    }

    [Fact]
    public void GetGivesTheDefaultOrTheStoredValue()
    {
        // With no store in the scene the node still answers, giving the default 7 rather than
        // failing.
        Assert.Equal(7, GetInt("lives", Saved, 7));

        PersistentData data = Store();
        // A store that holds nothing under the key also yields the default.
        Assert.Equal(7, GetInt("lives", Saved, 7));

        data.SetInt("lives", "Default", Saved, 3);
        data.SetBool("music", "Default", Temp, true);
        data.SetFloat("speed", "Default", Saved, 1.5f);
        Assert.Equal(3, GetInt("lives", Saved, 7));
        // The slots do not share keys: lives was set only in Persistent, so Temporary gives the
        // default 7.
        Assert.Equal(7, GetInt("lives", Temp, 7));
        bool music;
        new uScriptAct_GetPersistentDataBool().In("music", "Default", Temp, false, out music);
        Assert.True(music);
        Assert.Equal(1.5f, GetFloat("speed", Saved));

        // A node keeps its element: a later Set is seen through it, a removal is not.
        var node = new uScriptAct_GetPersistentDataInt();
        int value;
        // This first call resolves and caches the element for lives, so the call after SetInt
        // reads 9 through that same element.
        node.In("lives", "Default", Saved, 0, out value);
        data.SetInt("lives", "Default", Saved, 9);
        node.In("lives", "Default", Saved, 0, out value);
        Assert.Equal(9, value);
        data.RemoveInt("lives", "Default", Saved);
        // RemoveInt marks the cached element removed; the node then ignores it and returns the
        // default -1, not the stale 9.
        node.In("lives", "Default", Saved, -1, out value);
        Assert.Equal(-1, value);

        // The values go with the store: a node's element from a destroyed one is not read again.
        data.SetInt("lives", "Default", Saved, 5);
        // This read caches an element of the store about to be destroyed; the new empty store has
        // no lives, so -1 comes back rather than 5.
        node.In("lives", "Default", Saved, 0, out value);
        Object.DestroyImmediate(data.gameObject);
        Store();
        node.In("lives", "Default", Saved, -1, out value);
        Assert.Equal(-1, value);
    }

    [Fact]
    public void AddToStartsFromTheDefaultAndAddsToEachSlot()
    {
        PersistentData data = Store();
        var add = new uScriptAct_AddToPersistentDataInt();
        // The arguments are key, collection, slot, amount and default: with no coins stored, 10 +
        // 5 = 15; the next add reads 15 and writes 20.
        add.In("coins", "Default", Saved, 5, 10);
        Assert.Equal(15, GetInt("coins", Saved));
        add.In("coins", "Default", Saved, 5, 10);
        Assert.Equal(20, GetInt("coins", Saved));

        // The node's cached element is the stored one, so an outside Set is added to.
        data.SetInt("coins", "Default", Saved, 100);
        // The outside SetInt changed the element the node already holds, so the add reads 100 and
        // writes 105.
        add.In("coins", "Default", Saved, 5, 10);
        Assert.Equal(105, GetInt("coins", Saved));

        // A removed element is not written to: the key starts again from the default.
        new uScriptAct_ClearPersistentDataInt().In(new[] { "coins" }, "Default", Saved, true, 0);
        // The clear removed the cached element, so the node resolves a fresh one from the default:
        // 10 + 5 = 15, not 105 + 5.
        add.In("coins", "Default", Saved, 5, 10);
        Assert.Equal(15, GetInt("coins", Saved));

        data.SetInt("gems", "Default", Saved, 3);
        // All adds to each slot on its own terms: Persistent holds 3, so 3 + 2 = 5; Temporary is
        // empty, so 0 + 2 = 2.
        new uScriptAct_AddToPersistentDataInt().In("gems", "Default", All, 2, 0);
        Assert.Equal(5, GetInt("gems", Saved));
        Assert.Equal(2, GetInt("gems", Temp));

        // The float node follows the same rule: default 0 + 2.5 = 2.5.
        new uScriptAct_AddToPersistentDataFloat().In("time", "Default", Temp, 2.5f, 0f);
        Assert.Equal(2.5f, GetFloat("time", Temp));
    }

    [Fact]
    public void ClearRemovesOrResetsTheKeys()
    {
        PersistentData data = Store();
        data.SetInt("a", "Default", All, 4);
        data.SetInt("b", "Default", All, 4);
        data.SetFloat("f", "Default", Saved, 4f);

        // The fourth argument true removes the key, here from both slots, so both reads fall back
        // to -1 while b keeps 4.
        new uScriptAct_ClearPersistentDataInt().In(new[] { "a" }, "Default", All, true, 0);
        Assert.Equal(-1, GetInt("a", Saved, -1));
        Assert.Equal(-1, GetInt("a", Temp, -1));
        Assert.Equal(4, GetInt("b", Temp));

        // With false the key is reset to 8 instead, and only in Temporary; Persistent keeps 4.
        new uScriptAct_ClearPersistentDataInt().In(new[] { "b" }, "Default", Temp, false, 8);
        Assert.Equal(8, GetInt("b", Temp));
        Assert.Equal(4, GetInt("b", Saved));

        // A reset also writes keys that were never set, so g, absent before, now reads 1.5 like f.
        new uScriptAct_ClearPersistentDataFloat().In(new[] { "f", "g" }, "Default", Saved, false, 1.5f);
        Assert.Equal(1.5f, GetFloat("f", Saved));
        Assert.Equal(1.5f, GetFloat("g", Saved));
    }

    [Fact]
    public void ClearAllAndClearCollectionDropTheirSlotsAndCollections()
    {
        PersistentData data = Store();
        data.SetInt("a", "Default", All, 1);
        data.SetInt("b", "Other", All, 2);
        data.SetBool("on", "Default", Temp, true);
        // Takes the element a node would cache, so the checks below can see whether a whole-slot
        // clear marks it.
        PersistentData.DataBase<int> cached = data.GetIntElementForCaching("a", "Default", Temp);

        // Clearing Temporary empties that slot in every collection, Other included, marks cached
        // elements removed, and leaves Persistent a = 1 alone.
        new uScriptAct_ClearPersistentData().In(Temp);
        Assert.True(cached.Removed);
        // A key without an element gives null from the caching getter, not an empty element.
        Assert.Null(data.GetBoolElementForCaching("on", "Default", Temp));
        Assert.Equal(-1, GetInt("b", Temp, -1, "Other"));
        Assert.Equal(1, GetInt("a", Saved));

        data.SetInt("a", "Default", Temp, 1);
        // Only the Default collection is dropped, from both slots since the type is All; b in
        // Other keeps 2.
        new uScriptAct_ClearPersistentDataCollection().In("Default", All);
        Assert.Equal(-1, GetInt("a", Saved, -1));
        Assert.Equal(-1, GetInt("a", Temp, -1));
        Assert.Equal(2, GetInt("b", Saved, 0, "Other"));

        // A write through a removed element stores nothing.
        cached.SetValue("a", "Default", Temp, 5);
        // The removed element accepted SetValue yet no element reappears in the Temporary slot.
        Assert.Null(data.GetIntElementForCaching("a", "Default", Temp));
    }

    [Fact]
    public void KeysListsOneKindOfOneCollection()
    {
        string[] keys;
        new uScriptAct_GetPersistentDataIntKeys().In("Default", Saved, out keys);
        // With no store the node still outputs an empty array rather than null.
        Assert.Empty(keys);

        PersistentData data = Store();
        data.SetInt("a", "Default", Saved, 1);
        data.SetInt("b", "Default", All, 1);
        data.SetInt("c", "Default", Temp, 1);
        data.SetInt("d", "Other", Saved, 1);
        data.SetFloat("f", "Default", Saved, 1f);
        data.SetBool("on", "Default", Temp, true);

        new uScriptAct_GetPersistentDataIntKeys().In("Default", Saved, out keys);
        // Only int keys of Default in the Persistent slot are listed: b counts because it was set
        // with All, c is Temporary only, d is in Other, and f and on are other kinds.
        Assert.Equal(new[] { "a", "b" }, keys);
        new uScriptAct_GetPersistentDataIntKeys().In("Default", All, out keys);
        // All lists the union of both slots with each key once; b sits in both yet appears a
        // single time.
        Assert.Equal(new[] { "a", "b", "c" }, keys);
        new uScriptAct_GetPersistentDataFloatKeys().In("Default", Saved, out keys);
        Assert.Equal(new[] { "f" }, keys);
        new uScriptAct_GetPersistentDataBoolKeys().In("Default", Saved, out keys);
        Assert.Empty(keys);
    }

    /// <summary>A GameObject holding a listener of kind T and, after it, the event node N.</summary>
    static N Watch<L, N, T>(string key, T target, out L listener) where L : PersistentDataListenerGeneric<T> where N : Component
    {
        GameObject go = new GameObject(key);
        listener = go.AddComponent<L>();
        listener.key = key;
        listener.type = Temp;
        listener.targetValue = target;
        return go.AddComponent<N>();
    }

    [Fact]
    public void IntDataEventsRaiseModifiedThenTheTargetEvent()
    {
        Store();
        PersistentDataListenerInt listener;
        var node = Watch<PersistentDataListenerInt, uScript_PersistentDataListenerInt, int>("score", 10, out listener);
        var log = new List<string>();
        node.ModificationEvent += (s, a) => log.Add("Modified " + a.Key + " " + a.Previous + ">" + a.Current);
        node.EqualToTargetEvent += (s, a) => log.Add("Equal " + a.Previous + ">" + a.Current);
        node.LessThanTargetEvent += (s, a) => log.Add("Less " + a.Previous + ">" + a.Current);
        node.GreaterThanTargetEvent += (s, a) => log.Add("Greater " + a.Previous + ">" + a.Current);

        var add = new uScriptAct_AddToPersistentDataInt();
        // Each add reads the old value and writes 5 more against target 10: 0>5 is Less, 5>10 is
        // Equal, 10>15 is Greater, and each write raises Modified before its one target event.
        add.In("score", "Default", Temp, 5, 0);
        add.In("score", "Default", Temp, 5, 0);
        add.In("score", "Default", Temp, 5, 0);
        Assert.Equal(new[] { "Modified score 0>5", "Less 0>5", "Modified score 5>10", "Equal 5>10", "Modified score 10>15", "Greater 10>15" }, log);

        // Other slots, keys and collections, an unchanged value, and a listener that is off, raise nothing.
        log.Clear();
        // These three writes miss the listener's slot, key and collection in turn.
        PersistentData.Instance.SetInt("score", "Default", Saved, 1);
        PersistentData.Instance.SetInt("other", "Default", Temp, 1);
        PersistentData.Instance.SetInt("score", "Other", Temp, 1);
        // 15 is already stored, so writing it again counts as no modification.
        PersistentData.Instance.SetInt("score", "Default", Temp, 15);
        listener.enabled = false;
        // The listener is disabled, so even this real change to 2 raises nothing.
        PersistentData.Instance.SetInt("score", "Default", Temp, 2);
        Assert.Empty(log);
    }

    [Fact]
    public void OtherDataEventsRaiseModifiedThenTheTargetEvent()
    {
        Store();
        var log = new List<string>();
        PersistentDataListenerBool boolListener;
        var boolNode = Watch<PersistentDataListenerBool, uScript_PersistentDataListenerBool, bool>("on", true, out boolListener);
        boolNode.ModificationEvent += (s, a) => log.Add("Modified " + a.Previous + ">" + a.Current);
        boolNode.EqualToTargetEvent += (s, a) => log.Add("Equal " + a.Current);
        // The reset writes true over a missing bool, whose previous value reads as False, so
        // Modified False>True is followed by Equal.
        new uScriptAct_ClearPersistentDataBool().In(new[] { "on" }, "Default", Temp, false, true);

        PersistentDataListenerFloat floatListener;
        var floatNode = Watch<PersistentDataListenerFloat, uScript_PersistentDataListenerFloat, float>("speed", 1.5f, out floatListener);
        floatNode.ModificationEvent += (s, a) => log.Add("Modified " + a.Previous + ">" + a.Current);
        floatNode.GreaterThanTargetEvent += (s, a) => log.Add("Greater " + a.Current);
        // The add starts from default 0: 0 + 2 = 2, which is above the 1.5 target.
        new uScriptAct_AddToPersistentDataFloat().In("speed", "Default", Temp, 2f, 0f);

        PersistentDataListenerLong longListener;
        var longNode = Watch<PersistentDataListenerLong, uScript_PersistentDataListenerLong, long>("time", 100L, out longListener);
        longNode.ModificationEvent += (s, a) => log.Add("Modified " + a.Previous + ">" + a.Current);
        longNode.LessThanTargetEvent += (s, a) => log.Add("Less " + a.Current);
        // The Time clear's reset of 7 reaches the long listener as 0>7, below the 100 target.
        new uScriptAct_ClearPersistentDataTime().In(new[] { "time" }, "Default", Temp, false, 7);

        PersistentDataListenerString stringListener;
        var stringNode = Watch<PersistentDataListenerString, uScript_PersistentDataListenerString, string>("name", "a", out stringListener);
        stringNode.ModificationEvent += (s, a) => log.Add("Modified " + (a.Previous ?? "null") + ">" + a.Current);
        stringNode.GreaterThanTargetEvent += (s, a) => log.Add("Greater " + a.Current);
        // A missing string reads as null before the reset to b, and b compares above the target a.
        new uScriptAct_ClearPersistentDataString().In(new[] { "name" }, "Default", Temp, false, "b");

        // The four listeners report in the order of the writes, Modified first each time.
        Assert.Equal(new[] { "Modified False>True", "Equal True", "Modified 0>2", "Greater 2", "Modified 0>7", "Less 7", "Modified null>b", "Greater b" }, log);
    }

    [Fact]
    public void ApplyModifierSetsOrAddsAndFailsWithoutOne()
    {
        Store();
        GameObject go = new GameObject("Modifiers");
        PersistentDataModifier set = go.AddComponent<PersistentDataModifier>();
        set.key = "lives";
        set.type = All;
        set.value = 3;
        var node = new uScriptAct_ApplyPersistentDataModifier();
        // The node reads the modifier on the given GameObject; with addValue off it sets 3 in both
        // slots because the type is All.
        node.In(go);
        Assert.True(node.Success);
        Assert.Equal(3, GetInt("lives", Saved));
        Assert.Equal(3, GetInt("lives", Temp));

        set.type = Temp;
        set.value = 2;
        set.addValue = true;
        // With addValue on, Temporary 3 + 2 = 5 while Persistent stays 3.
        node.In(go);
        Assert.True(node.Success);
        Assert.Equal(5, GetInt("lives", Temp));
        Assert.Equal(3, GetInt("lives", Saved));

        node.In(new GameObject("Plain"));
        Assert.True(node.Failure);
        // The success here makes the Failure after null come from that call alone.
        node.In(go);
        node.In(null);
        Assert.True(node.Failure);

        Object.DestroyImmediate(PersistentData.Instance.gameObject);
        // The same valid modifier fails once no store exists to apply it to.
        node.In(go);
        Assert.True(node.Failure);
    }

    [Fact]
    public void CollectRewardsOnceWhenMetOrDisregarded()
    {
        var node = new uScriptAct_CollectObjectiveRewards();
        int events = 0;

        // With no store the rewards cannot apply: not collected, still there to collect.
        GameObject first = ObjectiveOn("score", () => events++);
        // With no store the reward cannot be applied: no event fires, and the objective is still
        // collectable later.
        node.In(first, true, true);
        Assert.True(node.Failure);
        Assert.Equal(0, events);

        PersistentData data = Store();
        // score was never set and the second argument is false, so the unmet objective is not
        // collected and coins stay absent.
        node.In(first, false, true);
        Assert.True(node.Failure);
        Assert.Equal(-1, GetInt("coins", Saved, -1));

        // With the second argument true the requirement is passed over: coins 0 + 5 = 5, and
        // RequirementsMetEvent fires once.
        node.In(first, true, true);
        Assert.True(node.Success);
        Assert.Equal(5, GetInt("coins", Saved));
        Assert.Equal(1, events);

        // A collected objective cannot be collected again, so coins stay at 5.
        node.In(first, true, true);
        Assert.True(node.Failure);
        Assert.Equal(5, GetInt("coins", Saved));

        // Met by the value the store holds now: one set before the objective was there counts,
        // one below the target or removed does not.
        data.SetInt("level", "Default", Saved, 12);
        GameObject second = ObjectiveOn("level", () => events++);
        // level 12 meets the target of 10, so coins 5 + 5 = 10; the event count stays at 1, which
        // the last check confirms.
        node.In(second, false, false);
        Assert.True(node.Success);
        Assert.Equal(10, GetInt("coins", Saved));

        GameObject third = ObjectiveOn("level", () => events++);
        data.SetInt("level", "Default", Saved, 3);
        // 3 is below the target of 10, so the objective is unmet.
        node.In(third, false, false);
        Assert.True(node.Failure);
        data.SetInt("level", "Default", Saved, 10);
        // The value is set to 10, which equals the target, and then removed; the removed key
        // leaves the objective unmet.
        new uScriptAct_ClearPersistentDataInt().In(new[] { "level" }, "Default", Saved, true, 0);
        node.In(third, false, false);
        Assert.True(node.Failure);
        Assert.Equal(1, events);

        // A null object, or one with no objective on it, fails.
        node.In(null, true, true);
        Assert.True(node.Failure);
        node.In(new GameObject("Plain"), true, true);
        Assert.True(node.Failure);
    }

    /// <summary>An objective needing the int key at 10 or more, rewarding 5 coins.</summary>
    static GameObject ObjectiveOn(string requirement, System.Action onMet)
    {
        // The listener's slot and collection keep their defaults, which the Persistent Default
        // writes above satisfy; the reward modifier's slot, likewise left at its default, is read
        // back through Saved.
        GameObject go = new GameObject("Objective");
        PersistentDataListenerInt listener = go.AddComponent<PersistentDataListenerInt>();
        listener.key = requirement;
        listener.targetValue = 10;
        PersistentDataModifier reward = go.AddComponent<PersistentDataModifier>();
        reward.key = "coins";
        reward.value = 5;
        reward.addValue = true;
        go.AddComponent<Objective>().RequirementsMetEvent += o => onMet();
        return go;
    }
}
