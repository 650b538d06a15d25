// Stand-in for NGUI's widgets: UIWidget and the UILabel, UISprite and UITexture built on it. A widget
// is a rectangle of width x height pixels placed by its Transform and pivot, with a depth (higher
// draws on top) and a colour; it can be moved to an anchor object. Nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    /// <summary>Where the Transform sits in the rectangle: (0,0) bottom-left, (1,1) top-right.</summary>
    public Vector2 pivotOffset = new Vector2(0.5f, 0.5f);

    /// <summary>The object the widget is anchored to.</summary>
    public Transform anchorTarget;

    /// <summary>Not drawn while outside the visible area.</summary>
    public bool hideIfOffScreen;

    public int depth { get; set; }
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
    public Color color { get; set; } = Color.white;

    /// <summary>The geometry waits to be built again.</summary>
    public bool changed { get; private set; }

    public void MarkAsChanged()
    {
        changed = true;
    }

    /// <summary>Moves the widget to its anchor now.</summary>
    public void UpdateAnchors()
    {
        if (anchorTarget != null)
        {
            transform.position = anchorTarget.position;
        }
    }

    /// <summary>The world position of the rectangle's centre.</summary>
    public Vector3 worldCenter
    {
        get { return transform.TransformPoint(new Vector3((0.5f - pivotOffset.x) * width, (0.5f - pivotOffset.y) * height, 0f)); }
    }
}

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
}

public class UISprite : UIWidget
{
    float fill = 1f;

    /// <summary>The atlas sprite's name; any name is taken.</summary>
    public string spriteName { get; set; }

    /// <summary>The drawn fraction of a filled sprite, kept within 0..1.</summary>
    public float fillAmount
    {
        get { return fill; }
        set { fill = Mathf.Clamp01(value); }
    }
}

public class UITexture : UIWidget
{
    public Texture mainTexture { get; set; }
    public Material material { get; set; }

    /// <summary>Sizes the widget to its texture's pixels; without a texture the size stays.</summary>
    public void MakePixelPerfect()
    {
        if (mainTexture != null)
        {
            width = mainTexture.width;
            height = mainTexture.height;
        }
    }
}
