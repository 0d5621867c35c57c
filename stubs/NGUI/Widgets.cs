// Stand-in for the NGUI interface kit's widgets, buttons, inputs and tweens: what is shown is kept
// in fields (the start prints it), tweens really move over their duration.
using System.Collections.Generic;
using UnityEngine;
using AnimationOrTween;

public class UIWidget : MonoBehaviour
{
    public Color color = new Color(1, 1, 1, 1);
    public int depth;
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public float fillAmount;
    public bool applyGradient;
}

public class UILabel : UIWidget
{
    public string text = "";
    public int fontSize;
    public Color effectColor;
}

public class UISlider : MonoBehaviour { public float value; }
public class UIToggle : MonoBehaviour { public bool startsActive; }
public class UIPanel : MonoBehaviour { }
public class UIInput : MonoBehaviour { public string value = ""; }

public class UIButton : MonoBehaviour
{
    /// <summary>The button whose click is being handled.</summary>
    public static UIButton current;
}

public class UIScrollView : MonoBehaviour
{
    public Vector3 dragAmount;
    /// <summary>
    /// Only records the amounts and ignores updateScrollbars; NGUI moves the scroll view's content
    /// to the given position.
    /// </summary>
    public void SetDragAmount(float x, float y, bool updateScrollbars) { dragAmount = new Vector3(x, y, 0); }
}

/// <summary>Moves from `from` (factor 0) to `to` (factor 1) over `duration` while enabled.</summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    protected float factor;
    Direction direction = Direction.Forward;

    public void Play(bool forward)
    {
        direction = forward ? Direction.Forward : Direction.Reverse;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        factor = direction == Direction.Forward ? 0f : 1f;
        Sample(factor);
    }

    void Update()
    {
        float step = duration > 0f ? Time.deltaTime / duration : 1f;
        factor = System.Math.Clamp(factor + (direction == Direction.Forward ? step : -step), 0f, 1f);
        Sample(factor);
        if (factor == (direction == Direction.Forward ? 1f : 0f)) enabled = false;
    }

    protected abstract void Sample(float f);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    protected override void Sample(float f) { transform.localPosition = Vector3.Lerp(from, to, f); }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tp = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
        tp.from = go.transform.localPosition;
        tp.to = pos;
        tp.duration = duration;
        tp.factor = 0f;
        tp.Play(true);
        return tp;
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f, to = 0f;
    public float value = 1f;
    protected override void Sample(float f)
    {
        value = from + (to - from) * f;
        UIWidget w = GetComponent<UIWidget>();
        if (w != null) w.color.a = value;
    }
}
