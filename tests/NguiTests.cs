/*
 * Exercises the node classes that write to or read from UI components. Each test builds
 * GameObjects, calls a node's entry method, then asserts on the component's fields or on the
 * node's output flags. C fetches a component and tolerates a null object. Tex makes textures of a
 * known size. UiCamera builds an event-receiving camera. Some tests touch static state (UICamera
 * selection and scheme, Application.platform, Screen). Tests that need per-frame behaviour call
 * Frames between node calls and assertions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Xunit;

public class NguiTests : SceneTest
{
    /// <summary>
    /// Returns default for a null object instead of dereferencing it, so the case lambdas below can
    /// run unchanged against a null target.
    /// </summary>
    static T C<T>(GameObject go) { return go == null ? default(T) : go.GetComponent<T>(); }

    /// <summary>
    /// The texture's width and height are what the pixel-perfect checks compare against, e.g. 64 by
    /// 32 later becomes the widget's size.
    /// </summary>
    static Texture2D Tex(int w, int h) { return new Texture2D(w, h); }

    [Fact]
    public void EachSetterNodeWritesItsComponentAndSkipsATargetWithoutIt()
    {
        // Shared inputs for the case table: a texture and material for the texture node, two
        // transform endpoints for the tween node, and an anchor at (5, 6, 0) that the anchoring
        // case must move its target to.
        var tex = Tex(64, 32);
        var mat = new Material();
        var from = new GameObject("from");
        var to = new GameObject("to");
        var anchor = new GameObject("anchor");
        anchor.transform.position = new Vector3(5f, 6f, 0f);
        // Each row pairs the component a target needs, the node call, and a check that the call
        // took effect; several rows also assert clamping, such as a fill of 1.5 read back as 1 and
        // a depth of -3 kept as given.
        var cases = new (Type part, Action<GameObject> node, Func<GameObject, bool> done)[]
        {
            (typeof(UISlider), g => new uScriptAct_NGUI_Set_SliderValue().In(g, 0.6f), g => C<UISlider>(g).value == 0.6f),
            (typeof(UISlider), g => new uScriptAct_NGUI_Set_SliderSteps().In(g, 5), g => C<UISlider>(g).numberOfSteps == 5),
            (typeof(UIScrollBar), g => new uScriptAct_NGUI_Set_ScrollBarValue().In(g, 0.3f), g => C<UIScrollBar>(g).value == 0.3f),
            (typeof(UISprite), g => new uScriptAct_NGUI_Set_SpriteValue().In(g, "coin"), g => C<UISprite>(g).spriteName == "coin"),
            (typeof(UISprite), g => new uScriptAct_NGUI_Set_SpriteFillValue().In(g, 1.5f), g => C<UISprite>(g).fillAmount == 1f),
            (typeof(UIInput), g => new uScriptAct_NGUI_Set_InputValue().In(g, "abc", "Name"), g => C<UIInput>(g).value == "abc" && C<UIInput>(g).defaultText == "Name"),
            (typeof(UILabel), g => new uScriptAct_NGUI_Set_LabelValue().In(g, "Hi", null, null), g => C<UILabel>(g).text == "Hi"),
            (typeof(UITexture), g => new uScriptAct_NGUI_Set_TextureValue().In(g, tex, mat, false), g => C<UITexture>(g).mainTexture == tex && C<UITexture>(g).material == mat),
            (typeof(UITexture), g => { if (C<UITexture>(g) != null) C<UITexture>(g).mainTexture = tex; new uScriptAct_NGUI_Set_MakeUITexturePixelPerfect().In(g); },
                g => C<UITexture>(g).width == 64 && C<UITexture>(g).height == 32),
            (typeof(TweenPosition), g => { if (C<UITweener>(g) != null) g.transform.localPosition = Vector3.one; new uScriptAct_NGUI_Set_TweenStartToCurrent().In(g); }, g => C<TweenPosition>(g).from == Vector3.one),
            (typeof(TweenPosition), g => { if (C<UITweener>(g) != null) g.transform.localPosition = Vector3.up; new uScriptAct_NGUI_Set_TweenEndToCurrent().In(g); }, g => C<TweenPosition>(g).to == Vector3.up),
            (typeof(TweenTransform), g => new uScriptAct_NGUI_Set_TweenTransformTargets().In(g, from, to), g => C<TweenTransform>(g).from == from.transform && C<TweenTransform>(g).to == to.transform),
            (typeof(UIWidget), g => new uScriptAct_NGUI_Set_UIWidgetDepth().In(g, -3), g => C<UIWidget>(g).depth == -3),
            (typeof(UISprite), g => new uScriptAct_NGUI_Set_UIWidgetWidth().In(g, 40), g => C<UIWidget>(g).width == 40),
            (typeof(UILabel), g => new uScriptAct_NGUI_Set_UIWidgetHeight().In(g, 24), g => C<UIWidget>(g).height == 24),
            (typeof(UIWidget), g => new uScriptAct_NGUI_Set_WidgetColor().In(g, new Color(1f, 0f, 0f, 0.5f)), g => C<UIWidget>(g).color == new Color(1f, 0f, 0f, 0.5f)),
            (typeof(UIWidget), g => { if (C<UIWidget>(g) != null) C<UIWidget>(g).anchorTarget = anchor.transform; new uScriptAct_NGUI_UpdateUIWidgetAnchoring().In(g); },
                g => g.transform.position == new Vector3(5f, 6f, 0f)),
            (typeof(UIWrapContent), g => new uScriptAct_NGUI_Set_UIWrapContentMinMax().In(g, 4, 2, false), g => C<UIWrapContent>(g).minIndex == 4 && C<UIWrapContent>(g).maxIndex == 2),
            (typeof(UIWrapContent), g => { if (C<UIWrapContent>(g) != null) C<UIWrapContent>(g).mFirstTime = true; new uScriptAct_NGUI_WrapUIWrapContent().In(g, false); },
                g => !C<UIWrapContent>(g).mFirstTime),
            // The cursor's sensitivities are floored at 0.001.
            (typeof(UICameraAxisInputCursor), g => new uScriptAct_SetAxisInputCursorSensitivity().In(g, -5f, 0.5f),
                g => C<UICameraAxisInputCursor>(g).axisSensitivityMovement == 0.001f && C<UICameraAxisInputCursor>(g).axisSensitivityScrolling == 0.5f),
        };
        // Every row runs three times: on a target with the component, on a bare object and on
        // null; the bare and null runs only have to finish without throwing and without moving
        // anything.
        foreach (var (part, node, done) in cases)
        {
            // The component type from the row is added at construction, so done can read it back
            // through C.
            var go = new GameObject("target", part);
            node(go);
            Assert.True(done(go), part.Name);
            var bare = new GameObject("bare");
            node(bare);
            node(null);
            // A bare target must stay at the origin; this matters most for the anchoring row,
            // which would otherwise move it to the anchor at (5, 6, 0).
            Assert.Equal(Vector3.zero, bare.transform.position);
        }
    }

    [Fact]
    public void SliderSnapsToItsStepsAndBothBarsClamp()
    {
        // One object holds both bars so the same target serves the slider and the scroll bar
        // checks.
        var go = new GameObject("slider", typeof(UISlider), typeof(UIScrollBar));
        var value = new uScriptAct_NGUI_Set_SliderValue();
        var steps = new uScriptAct_NGUI_Set_SliderSteps();
        var slider = C<UISlider>(go);
        value.In(go, 0.3f);
        Assert.Equal(0.3f, slider.value);
        // With 5 steps the allowed values are 0, 0.25, 0.5, 0.75 and 1, so the earlier 0.3 snaps
        // to the nearest, 0.25.
        steps.In(go, 5);
        Assert.Equal(0.25f, slider.value);
        // 0.4 is 0.15 from 0.25 but only 0.1 from 0.5, so it snaps up to 0.5.
        value.In(go, 0.4f);
        Assert.Equal(0.5f, slider.value);
        // Values outside 0 to 1 clamp to the nearest end for the slider, and the scroll bar lines
        // below show the same for it.
        value.In(go, 1.7f);
        Assert.Equal(1f, slider.value);
        value.In(go, -1f);
        Assert.Equal(0f, slider.value);
        new uScriptAct_NGUI_Set_ScrollBarValue().In(go, -0.5f);
        Assert.Equal(0f, C<UIScrollBar>(go).value);
        new uScriptAct_NGUI_Set_ScrollBarValue().In(go, 2f);
        Assert.Equal(1f, C<UIScrollBar>(go).value);
    }

    [Fact]
    public void PixelPerfectTakesTheTextureSizeOnlyWhenAsked()
    {
        var go = new GameObject("tex", typeof(UITexture));
        var widget = C<UITexture>(go);
        var mat = new Material();
        var node = new uScriptAct_NGUI_Set_TextureValue();
        // With the flag false the widget keeps its 100 by 100 size even though the texture is 64
        // by 32.
        node.In(go, Tex(64, 32), mat, false);
        Assert.Equal((100, 100), (widget.width, widget.height));
        // With the flag true the size follows the new 48 by 16 texture, and a null material leaves
        // the earlier one in place.
        node.In(go, Tex(48, 16), null, true);
        Assert.Equal((48, 16), (widget.width, widget.height));
        Assert.Same(mat, widget.material);
        // A null texture is assigned, and the pixel-perfect node then leaves the size alone.
        node.In(go, null, null, false);
        Assert.Null(widget.mainTexture);
        new uScriptAct_NGUI_Set_MakeUITexturePixelPerfect().In(go);
        Assert.Equal((48, 16), (widget.width, widget.height));
    }

    [Fact]
    public void WrapContentWrapsWithinItsRangeAndResets()
    {
        // The wrapper sits at x = -100 inside a parent, and its three children at local x 0, 100
        // and 200, so each child's position in the parent is its own x minus 100.
        var panel = new GameObject("panel");
        var wrapGo = new GameObject("wrap", typeof(UIWrapContent));
        wrapGo.transform.SetParent(panel.transform);
        wrapGo.transform.localPosition = new Vector3(-100f, 0f, 0f);
        var items = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            items[i] = new GameObject("item" + i);
            items[i].transform.SetParent(wrapGo.transform);
            items[i].transform.localPosition = new Vector3(i * 100f, 0f, 0f);
        }
        var wrap = C<UIWrapContent>(wrapGo);
        var inits = new List<string>();
        // Records each item initialisation as name, wrap index and real index, so the assertions
        // can check both which child was touched and which list entry it now shows.
        wrap.onInitializeItem = (g, w, r) => inits.Add(g.name + ":" + w + ":" + r);
        var minMax = new uScriptAct_NGUI_Set_UIWrapContentMinMax();
        var pass = new uScriptAct_NGUI_WrapUIWrapContent();

        // Setting the range alone, with the reset flag false, initialises nothing; only the wrap
        // pass does.
        minMax.In(wrapGo, 0, 3, false);
        Assert.Empty(inits);
        // The first pass initialises every child once, with real indices 0, 1 and 2 matching their
        // positions.
        pass.In(wrapGo, false);
        Assert.Equal(new[] { "item0:0:0", "item1:1:1", "item2:2:2" }, inits);
        inits.Clear();
        // A second pass with nothing moved produces no calls, while passing true forces all three
        // again and leaves mFirstTime cleared.
        pass.In(wrapGo, false);
        Assert.Empty(inits);
        pass.In(wrapGo, true);
        Assert.Equal(3, inits.Count);
        Assert.False(wrap.mFirstTime);

        // Scrolled left past two items: item0 wraps round to show item 3; item1 would show 4, past
        // the maximum, so it stays.
        inits.Clear();
        // At -260 the children sit at parent x -260, -160 and -60.
        wrapGo.transform.localPosition = new Vector3(-260f, 0f, 0f);
        pass.In(wrapGo, false);
        Assert.Equal(new[] { "item0:0:3" }, inits);
        // item0 jumps three slots, 0 to 300, after the last child; item1 keeps its 100.
        Assert.Equal(300f, items[0].transform.localPosition.x);
        Assert.Equal(100f, items[1].transform.localPosition.x);

        // Reset lays the children out again from item 0, in their order along the list.
        inits.Clear();
        wrapGo.transform.localPosition = new Vector3(-100f, 0f, 0f);
        // Children sorted by x are item1 (100), item2 (200), item0 (300); reset puts them at 0,
        // 100 and 200 with real indices 0, 1, 2, which gives the asserted 200, 0, 100 by name.
        minMax.In(wrapGo, 0, 3, true);
        Assert.Equal(new[] { 200f, 0f, 100f }, Array.ConvertAll(items, g => g.transform.localPosition.x));
        Assert.Equal(new[] { "item0:0:2", "item1:1:0", "item2:2:1" }, inits);
    }

    [Fact]
    public void KeyNavigationFindsTheNeighbourInEachDirection()
    {
        var centre = new GameObject("centre", typeof(UIKeyNavigation));
        var nav = C<UIKeyNavigation>(centre);
        (nav.onLeft, nav.onRight, nav.onUp, nav.onDown) = (new GameObject("l"), new GameObject("r"), new GameObject("u"), new GameObject("d"));
        var node = new uScriptAct_NGUI_GetKeyNavigationTargetObject();
        GameObject found;
        node.GetLeft(centre, out found);
        Assert.Same(nav.onLeft, found);
        node.GetRight(centre, out found);
        Assert.Same(nav.onRight, found);
        node.GetUp(centre, out found);
        Assert.Same(nav.onUp, found);
        node.GetDown(centre, out found);
        Assert.Same(nav.onDown, found);
        // HasTarget and NoTarget reflect only the latest call and are always opposite.
        Assert.True(node.HasTarget && !node.NoTarget);
        // No neighbour set that way; a target without the component has no neighbour.
        nav.onLeft = null;
        node.GetLeft(centre, out found);
        Assert.Null(found);
        Assert.True(node.NoTarget && !node.HasTarget);
        // nav.onRight carries no navigation component, so asking it for a neighbour yields null
        // and sets NoTarget.
        node.GetUp(nav.onRight, out found);
        Assert.True(found == null && node.NoTarget);
    }

    /// <summary>
    /// Builds a camera at z = -10 with the given event mask and depth; an orthographic size of half
    /// the screen height makes one world unit equal one screen pixel, so world x and pixel offsets
    /// from the centre match.
    /// </summary>
    static UICamera UiCamera(int mask, float depth)
    {
        var go = new GameObject("uiCam", typeof(Camera), typeof(UICamera));
        go.transform.position = new Vector3(0f, 0f, -10f);
        Camera cam = C<Camera>(go);
        cam.orthographic = true;
        cam.orthographicSize = Screen.height / 2f;
        cam.depth = depth;
        UICamera ui = C<UICamera>(go);
        ui.eventReceiverMask = mask;
        return ui;
    }

    [Fact]
    public void CameraForLayerIsTheUiCameraWhoseEventMaskHoldsIt()
    {
        // Two UI cameras with different masks; only the second listens on layer 5, so the lookup
        // must pick by mask rather than take the first camera found.
        UiCamera(1 << 3, 0f);
        UICamera ui = UiCamera(1 << 5, 1f);
        var target = new GameObject("t") { layer = 5 };
        var node = new uScriptAct_NGUI_Get_CameraForObjectLayer();
        node.In(target, out GameObject camObj, out Transform camTransform, out Camera cam);
        Assert.Same(ui.gameObject, camObj);
        Assert.Same(ui.transform, camTransform);
        Assert.Same(C<Camera>(ui.gameObject), cam);
        // No camera's mask contains layer 8, so all three outputs come back null; a null target
        // does the same.
        target.layer = 8;
        node.In(target, out camObj, out camTransform, out cam);
        Assert.True(camObj == null && camTransform == null && cam == null);
        node.In(null, out camObj, out camTransform, out cam);
        Assert.Null(camObj);
    }

    [Fact]
    public void SelectedInputObjectChangesTheSchemeOnlyWhenAsked()
    {
        var button = new GameObject("button");
        var node = new uScriptAct_NGUI_Set_SelectedInputObject();
        // With the change flag false the selection moves to the button but the scheme stays Mouse.
        node.In(button, false, UICamera.ControlScheme.Controller);
        Assert.Same(button, UICamera.selectedObject);
        Assert.Equal(UICamera.ControlScheme.Mouse, UICamera.currentScheme);
        node.In(button, true, UICamera.ControlScheme.Controller);
        Assert.Equal(UICamera.ControlScheme.Controller, UICamera.currentScheme);
        // A null object clears the selection, and because the flag is false the scheme keeps its
        // earlier Controller value instead of Touch.
        node.In(null, false, UICamera.ControlScheme.Touch);
        Assert.Null(UICamera.selectedObject);
        Assert.Equal(UICamera.ControlScheme.Controller, UICamera.currentScheme);
    }

    [Fact]
    public void LabelAppendsDebugValuesAndObjectNames()
    {
        var go = new GameObject("label", typeof(UILabel));
        var node = new uScriptAct_NGUI_Set_LabelValue();
        // Debug values follow the text with no separator and are joined to each other by a
        // newline, giving "HP:3\n4".
        node.In(go, "HP:", new object[] { 3, 4 }, null);
        Assert.Equal("HP:3\n4", C<UILabel>(go).text);
        // Object names are appended after the values, again newline-joined, with no separator
        // between the last value and the first name: "1A\nB".
        node.In(go, "", new object[] { 1 }, new UnityEngine.Object[] { new GameObject("A"), new GameObject("B") });
        Assert.Equal("1A\nB", C<UILabel>(go).text);
        // A null entry among the debug values is not skipped; the call throws
        // NullReferenceException.
        Assert.Throws<NullReferenceException>(() => node.In(go, "x", new object[] { null }, null));
    }

    [Fact]
    public void HideIfOffScreenAndHasChangedReachActiveWidgetsUnderEachRoot()
    {
        var root = new GameObject("root", typeof(UIWidget));
        var child = new GameObject("child", typeof(UILabel));
        child.transform.SetParent(root.transform);
        var hidden = new GameObject("hidden", typeof(UISprite));
        hidden.transform.SetParent(root.transform);
        hidden.SetActive(false);
        var other = new GameObject("other", typeof(UITexture));
        // The roots array mixes a widget with a child, a null slot, an object with no widget and a
        // second widget, so both nodes must skip the null and the plain object.
        var roots = new[] { root, null, new GameObject("plain"), other };
        new uScriptAct_NGUI_Set_WidgetHideIfOffScreen().In(roots, true);
        new uScriptAct_NGUI_Set_WidgetHasChanged().In(roots);
        // The inactive child is the only widget left untouched; active widgets on and under each
        // root are reached.
        foreach (var (go, reached) in new[] { (root, true), (child, true), (hidden, false), (other, true) })
        {
            Assert.Equal(reached, C<UIWidget>(go).hideIfOffScreen);
            Assert.Equal(reached, C<UIWidget>(go).changed);
        }
        // Passing false clears the flag on the child again, and null root arrays must not throw.
        new uScriptAct_NGUI_Set_WidgetHideIfOffScreen().In(new[] { root }, false);
        Assert.False(C<UILabel>(child).hideIfOffScreen);
        new uScriptAct_NGUI_Set_WidgetHideIfOffScreen().In(null, true);
        new uScriptAct_NGUI_Set_WidgetHasChanged().In(null);
    }

    [Fact]
    public void TweenTransformTargetsNeedBothEnds()
    {
        var go = new GameObject("tween", typeof(TweenTransform));
        var a = new GameObject("a");
        var b = new GameObject("b");
        var node = new uScriptAct_NGUI_Set_TweenTransformTargets();
        // Both ends present, so from becomes a and to becomes b.
        node.In(go, a, b);
        // One endpoint missing: nothing is assigned.
        node.In(go, b, null);
        node.In(go, null, a);
        // The two one-sided calls left the first assignment in place.
        Assert.Same(a.transform, C<TweenTransform>(go).from);
        Assert.Same(b.transform, C<TweenTransform>(go).to);
    }

    [Fact]
    public void AxisInputCursorMovesOverTheScreenAndScrollsTheBarUnderIt()
    {
        // An orthographic camera with UICamera, whose raycast lets the cursor find the bar it is
        // over.
        C<Camera>(new GameObject("UI camera", typeof(Camera), typeof(UICamera))).orthographic = true;
        // The bar's collider sits in front of the screen centre, where the cursor starts at (640,
        // 360).
        var bar = new GameObject("bar", typeof(UIScrollBar), typeof(BoxCollider));
        bar.transform.position = new Vector3(0f, 0f, 5f);
        bar.transform.localScale = new Vector3(4f, 4f, 1f);
        var cursor = new GameObject("cursor", typeof(UICameraAxisInputCursor));
        cursor.transform.position = new Vector3(640f, 360f, 0f);
        var node = new uScriptAct_SetAxisInputCursorSensitivity();
        Input.SetAxis("Horizontal", 1f);
        Input.SetAxis("Mouse ScrollWheel", 1f);

        // Each frame moves the cursor by axis times movement sensitivity times 1280, the width the
        // clamp later reaches: 0.01 × 1280 = 12.8, so 640 becomes 652.8, while the scroll bar
        // gains 0.1.
        node.In(cursor, 0.01f, 0.1f);
        Frames(1);
        Assert.Equal(652.8f, cursor.transform.position.x, 3);
        Assert.Equal(0.1f, C<UIScrollBar>(bar).value, 5);
        // Doubling the sensitivities doubles the steps: 652.8 + 25.6 = 678.4, and the bar goes
        // from 0.1 to 0.3.
        node.In(cursor, 0.02f, 0.2f);
        Frames(1);
        Assert.Equal(678.4f, cursor.transform.position.x, 3);
        Assert.Equal(0.3f, C<UIScrollBar>(bar).value, 5);

        // Kept on the screen; off the bar nothing scrolls.
        Input.SetAxis("Vertical", -1f);
        // A sensitivity of 1 would carry x past 1280 and y below 0, so both clamp at the screen
        // edges, where no bar is hit.
        node.In(cursor, 1f, 0.2f);
        Frames(1);
        Assert.Equal(new Vector3(1280f, 0f, 0f), cursor.transform.position);
        Assert.Equal(0.3f, C<UIScrollBar>(bar).value, 5);
    }

    [Fact]
    public void ToggleNodeTurnsTheDistanceActivationOnOffAndOver()
    {
        var panel = new GameObject("panel");
        var go = new GameObject("panelItem", typeof(UIActivateAtDistanceFromPanel));
        go.transform.parent = panel.transform;
        var content = new GameObject("content");
        content.transform.parent = go.transform;
        var comp = C<UIActivateAtDistanceFromPanel>(go);
        // The content is switched off while the item's offset from its parent exceeds 2 units, so
        // x = 3 deactivates it after a frame.
        comp.activationDistance = 2f;
        var node = new uScriptAct_ToggleUIActivateAtDistanceFromPanel();
        go.transform.localPosition = new Vector3(3f, 0f, 0f);
        Frames(1);
        Assert.False(content.activeSelf);
        // TurnOff disables only the component; the item itself stays active and only the TurnedOff
        // flag is raised.
        node.TurnOff(go);
        Assert.True(!comp.enabled && node.TurnedOff && !node.TurnedOn && !node.Toggled);
        Assert.True(go.activeSelf);
        // Moving within range does nothing while the component is off; the content stays inactive
        // until TurnOn and another frame.
        go.transform.localPosition = new Vector3(1f, 0f, 0f);
        Frames(1);
        Assert.False(content.activeSelf);
        node.TurnOn(go);
        Assert.True(comp.enabled && node.TurnedOn && !node.TurnedOff);
        Frames(1);
        Assert.True(content.activeSelf);
        // Toggle flips enabled each call and raises only Toggled.
        node.Toggle(go);
        Assert.True(!comp.enabled && node.Toggled && !node.TurnedOn);
        node.Toggle(go);
        Assert.True(comp.enabled);
        // A target without the component, or null, raises no output flag.
        node.TurnOn(new GameObject("bare"));
        Assert.False(node.TurnedOn || node.TurnedOff || node.Toggled);
        node.Toggle(null);
        Assert.False(node.Toggled);
        node.TurnOff(go);
        // OnDisable clears the flags set by the last call.
        node.OnDisable();
        Assert.False(node.TurnedOff);
    }

    [Fact]
    public void PlatformScreenDpiAndClockNodesReadTheDevice()
    {
        // Platform and screen values are saved before the overrides and restored in finally, so a
        // failed assertion cannot leave them changed for later tests.
        RuntimePlatform platform = Application.platform;
        (int w, int h, float dpi, int rate) screen = (Screen.width, Screen.height, Screen.dpi, Screen.refreshRate);
        try
        {
            Application.platform = RuntimePlatform.IPhonePlayer;
            new uScriptAct.uScriptAct_GetRuntimePlatform().In(out RuntimePlatform p);
            Assert.Equal(RuntimePlatform.IPhonePlayer, p);

            var dpiNode = new uScriptAct_NGUI_AdjustPixelValueByDPI();
            float adjusted;
            Screen.dpi = 192f;
            // On the iPhone platform 100 at 192 dpi halves to 50, and with dpi unknown (0) the
            // node gives 60.
            dpiNode.In(100f, out adjusted);
            Assert.Equal(50f, adjusted);
            Screen.dpi = 0f;
            dpiNode.In(100f, out adjusted);
            Assert.Equal(60f, adjusted, 4);
            // Off that platform the value passes through unchanged.
            Application.platform = RuntimePlatform.WindowsPlayer;
            dpiNode.In(100f, out adjusted);
            Assert.Equal(100f, adjusted);

            Screen.width = 800;
            Screen.height = 600;
            Screen.refreshRate = 75;
            new uScriptAct.uScriptAct_GetScreenResolution().In(out int width, out int height, out int refresh);
            Assert.Equal((800, 600, 75), (width, height, refresh));
        }
        finally
        {
            Application.platform = platform;
            (Screen.width, Screen.height, Screen.dpi, Screen.refreshRate) = screen;
        }

        new uScriptAct.uScriptAct_GetSystemDateTime().In(out string local, out string utc);
        // Both strings are parsed with the current culture and must lie within -1 to 5 seconds of
        // the clock, allowing for time spent between the call and the check.
        Assert.InRange((DateTime.Now - DateTime.Parse(local, CultureInfo.CurrentCulture)).TotalSeconds, -1, 5);
        Assert.InRange((DateTime.UtcNow - DateTime.Parse(utc, CultureInfo.CurrentCulture)).TotalSeconds, -1, 5);
    }

    [Fact]
    public void WidgetIsObscuredWhenCoveredOrOffScreen()
    {
        // Only layer 5 receives events, so every widget made below is put on that layer.
        UiCamera(1 << 5, 0f);
        GameObject Widget(string name, int depth, float x)
        {
            // Each widget gets a 100 by 100 collider so the camera's raycast can hit it; depth
            // decides which one is on top.
            var g = new GameObject(name, typeof(UISprite), typeof(BoxCollider)) { layer = 5 };
            g.transform.position = new Vector3(x, 0f, 0f);
            C<UIWidget>(g).depth = depth;
            C<BoxCollider>(g).size = new Vector3(100f, 100f, 1f);
            return g;
        }
        var target = Widget("target", 1, 0f);
        var node = new uScriptCon_NGUI_IsWidgetObscured();
        // A widget alone at the centre hits only itself, so it is not obscured.
        node.In(target);
        Assert.True(node.False && !node.True);

        // A lower-depth widget at the same point does not obscure the target.
        var below = Widget("below", 0, 0f);
        node.In(target);
        Assert.True(node.False);
        // A higher-depth widget offset by 30 still overlaps the target's centre, so the target is
        // obscured.
        var cover = Widget("cover", 2, 30f);
        node.In(target);
        Assert.True(node.True);
        UnityEngine.Object.DestroyImmediate(cover);

        // The widget's centre decides: its pivot at the left edge puts the centre 50 px further right.
        target.transform.position = new Vector3(Screen.width / 2f - 40f, 0f, 0f);
        node.In(target);
        Assert.True(node.False);
        // With the pivot at the left edge the centre moves 50 px right, to 10 px past the edge, so
        // the widget counts as obscured.
        C<UIWidget>(target).pivotOffset = new Vector2(0f, 0.5f);
        node.In(target);
        Assert.True(node.True);

        // Nothing under the point: not obscured; no target: not obscured.
        UnityEngine.Object.DestroyImmediate(below);
        // With the collider removed and nothing else under (-200, 0) the raycast hits nothing,
        // which counts as not obscured.
        target.transform.position = new Vector3(-200f, 0f, 0f);
        C<UIWidget>(target).pivotOffset = new Vector2(0.5f, 0.5f);
        UnityEngine.Object.DestroyImmediate(C<BoxCollider>(target));
        node.In(target);
        Assert.True(node.False);
        node.In(null);
        Assert.True(node.False);
    }
}
