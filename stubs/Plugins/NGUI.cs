// Stand-in for the NGUI UI kit: the widgets and tweens that the game's scripts use, as plain behaviours.
using UnityEngine;

public class UIWidget : MonoBehaviour { }

public class UILabel : UIWidget
{
    public string text = "";
    /// <summary>The font the label draws with (a font's name here).</summary>
    public string trueTypeFont;
}

public class UISprite : UIWidget
{
    public string spriteName = "";
}

public class UIButton : MonoBehaviour
{
    public string normalSprite = "";
}

public abstract class UITweener : MonoBehaviour
{
    /// <summary>How far the tween is, from 0 to 1.</summary>
    public float tweenFactor;
    public float duration = 1;
    public bool playing;

    public void ResetToBeginning() { tweenFactor = 0; }
    public void Play() { playing = true; }

    void Update()
    {
        if (!playing) return;
        tweenFactor = Mathf01(tweenFactor + Time.deltaTime / duration);
        playing = tweenFactor < 1;
    }

    static float Mathf01(float v) { return v < 0 ? 0 : v > 1 ? 1 : v; }
}

public class TweenAlpha : UITweener { }

public class TweenScale : UITweener { }

[System.AttributeUsage(System.AttributeTargets.All)]
public class DoNotObfuscateNGUI : System.Attribute { }
