// Stand-in for the NGUI widget kit: UIRect, UIWidget, UILabel, UISprite, UITexture, UIPanel, UIRoot (widgets hold their state; nothing is drawn).
using System.Text.RegularExpressions;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    GameObject mGo;
    Transform mTrans;

    public GameObject cachedGameObject { get { if (mGo == null) mGo = gameObject; return mGo; } }
    public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }

    // The nearest rect above this one. A placeholder's widget that has none above it sits in a blank one, as in its
    // prefab: the blank child that its parent object gives by name (Transform.Find), which the widget is moved into.
    public UIRect parent
    {
        get
        {
            Transform t = cachedTransform.parent;
            UIRect above = t == null ? null : t.gameObject.GetComponentInParent<UIRect>();
            Transform box = above != null || t == null ? null : t.Find(name + " Rect");
            if (box == null) return above;
            cachedTransform.SetParent(box, false);
            return box.gameObject.GetComponent<UIWidget>();
        }
    }

    // The anchor set last: the target and the four pixel offsets.
    [System.NonSerialized] public Transform anchorTarget;
    public int leftAnchor, bottomAnchor, rightAnchor, topAnchor;

    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        anchorTarget = go != null ? go.transform : null;
        leftAnchor = left; bottomAnchor = bottom; rightAnchor = right; topAnchor = top;
    }
}

[AddComponentMenu("NGUI/UI/Widget")]
public class UIWidget : UIRect
{
    [SerializeField] Color mColor = Color.white;
    [SerializeField] int mWidth = 100;
    [SerializeField] int mHeight = 100;
    [SerializeField] int mDepth;

    public Color color { get { return mColor; } set { mColor = value; } }
    public float alpha { get { return mColor.a; } set { Color c = mColor; c.a = value; mColor = c; } }
    public int width { get { return mWidth; } set { mWidth = Mathf.Max(value, 2); } }
    public int height { get { return mHeight; } set { mHeight = Mathf.Max(value, 2); } }
    public int depth { get { return mDepth; } set { mDepth = value; } }

    // Snaps the widget to whole pixels, as NGUI does before drawing.
    public virtual void MakePixelPerfect()
    {
        Transform t = cachedTransform;
        Vector3 pos = t.localPosition;
        t.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
        Vector3 ls = t.localScale;
        t.localScale = new Vector3(Mathf.Sign(ls.x), Mathf.Sign(ls.y), 1f);
    }
}

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";

    public string text { get { return mText; } set { mText = value ?? ""; } }

    // Without glyph layout the whole label is one run: the touch finds its first [url=...] link.
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        Match m = Regex.Match(mText, @"\[url=([^\]]*)\]");
        return m.Success ? m.Groups[1].Value : null;
    }
}

public class UISprite : UIWidget
{
    [SerializeField] string mSpriteName = "";
    [SerializeField] float mFillAmount = 1f;

    public string spriteName { get { return mSpriteName; } set { mSpriteName = value ?? ""; } }
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UITexture : UIWidget
{
    [SerializeField] Texture mTexture;

    public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
}

public class UIPanel : UIRect
{
    public enum Clipping { None, TextureMask, SoftClip, ConstrainButDontClip }

    public Clipping clipping = Clipping.None;
    // Center (x, y) and size (z, w) of the clipped region, in the panel's local space.
    public Vector4 baseClipRegion = new Vector4(0f, 0f, 300f, 200f);

    // Corners of the visible region: bottom-left, top-left, top-right, bottom-right.
    public Vector3[] worldCorners
    {
        get
        {
            Vector3 c;
            float hw, hh;
            if (clipping == Clipping.None)
            {
                c = new Vector3(0f, 0f, 0f);
                hw = Screen.width * 0.5f;
                hh = Screen.height * 0.5f;
            }
            else
            {
                c = cachedTransform.position + new Vector3(baseClipRegion.x, baseClipRegion.y, 0f);
                hw = baseClipRegion.z * 0.5f;
                hh = baseClipRegion.w * 0.5f;
            }
            return new Vector3[]
            {
                new Vector3(c.x - hw, c.y - hh, c.z),
                new Vector3(c.x - hw, c.y + hh, c.z),
                new Vector3(c.x + hw, c.y + hh, c.z),
                new Vector3(c.x + hw, c.y - hh, c.z),
            };
        }
    }

    public bool IsVisible(UIWidget w)
    {
        if (w == null || !w.gameObject.activeInHierarchy) return false;
        if (clipping == Clipping.None) return true;
        Vector3[] corners = worldCorners;
        Vector3 p = w.cachedTransform.position;
        return p.x >= corners[0].x && p.x <= corners[2].x && p.y >= corners[0].y && p.y <= corners[2].y;
    }
}

// The top of a UI tree.
public class UIRoot : MonoBehaviour { }
