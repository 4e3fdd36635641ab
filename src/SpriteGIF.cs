/*
 * Plays a list of sprites with per-frame durations on an Image by swapping overrideSprite, and can
 * resize the RectTransform to each sprite and move its pivot to match. Awake sums the durations
 * once, shows the first frame and starts playing if AutoPlay is set. Update then accumulates time
 * and advances frames. Play, Stop and SetFrame control playback from outside, and Reset shows the
 * first frame again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode, RequireComponent(typeof(Image))]
public class SpriteGIF : MonoBehaviour
{
    [Serializable]
    public class Frame
    {
        public Sprite sprite;
        public float time;
    }

    public List<Frame> frames = new List<Frame>();
    public bool UseSpriteSize = true;
    public bool UseSpritePivot;
    public bool Loop = true;
    public bool AutoPlay = true;

    private Image image;
    private RectTransform rt;

    private int index = 0;

    private float time = 0f;
    private float total = 0f;

    private bool playing = false;

    void Awake()
    {
        image = GetComponent<Image>();
        rt = GetComponent<RectTransform>();

        if (frames.Count > 0)
        {
            for (int i = 0; i < frames.Count; i++)
            {
                // total is computed only here, so frames added later are not counted, and a zero
                // total stops Update from advancing.
                total += frames[i].time;
            }
        }

        Reset();

        playing = AutoPlay;
    }

    public void Play()
    {
        // Rewinds the index but keeps the accumulated time and the current sprite; the sprite
        // changes at the next advance.
        index = 0;
        playing = true;
    }

    public void Stop()
    {
        playing = false;
    }

    /// <summary>
    /// Shows frame 0 and applies the sizing options without touching index, time or the playing
    /// flag.
    /// </summary>
    public void Reset()
    {
        if (frames.Count > 0)
        {
            image.overrideSprite = frames[0].sprite;
            if (UseSpriteSize && image.overrideSprite != null)
            {
                rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, image.overrideSprite.rect.width);
                rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, image.overrideSprite.rect.height);

                if (UseSpritePivot)
                {
                    rt.pivot = CurrPivot();
                }
            }
        }
    }

    void Update()
    {
        if (!playing) return;

        time += Time.deltaTime;

        // A single frame or a zero total duration never advances, even though time keeps growing.
        if (frames.Count > 1 && total > 0)
        {
            // Wraps an index left past the end, for example after the frame list shrinks.
            if (index >= frames.Count)
            {
                index = 0;
            }

            int start = index;
            // Several frames can be skipped in one update. With 0.1 s frames and 0.25 s
            // accumulated from frame 0, it advances two frames and keeps 0.05. Without Loop, it
            // settles on the last frame and stops, leaving the loop even if that frame lasts no time.
            while (playing && time > frames[start].time)
            {
                time -= frames[start].time;
                start++;
                if (start >= frames.Count)
                {
                    start = Loop ? 0 : (frames.Count - 1);
                    playing = Loop;
                }
            }

            // Sprite, size and pivot are written only when the frame changed, so updates within
            // one frame's duration change nothing visible.
            if (start != index)
            {
                image.overrideSprite = frames[start].sprite;

                if (UseSpriteSize && image.overrideSprite != null)
                {
                    rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, image.overrideSprite.rect.width);
                    rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, image.overrideSprite.rect.height);

                    if (UseSpritePivot)
                    {
                        rt.pivot = CurrPivot();
                    }
                }

                index = start;
            }
        }
    }

    /// <summary>
    /// Shows the given frame and stops playback; index and time are left as they were.
    /// </summary>
    public void SetFrame(int frame)
    {
        Stop();

        image.overrideSprite = frames[frame].sprite;
        if (UseSpriteSize && image.overrideSprite != null)
        {
            rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, image.overrideSprite.rect.width);
            rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, image.overrideSprite.rect.height);

            if (UseSpritePivot)
            {
                rt.pivot = CurrPivot();
            }
        }
    }

    /// <summary>
    /// Converts the sprite's pivot from pixels to the 0–1 fraction a RectTransform pivot uses.
    /// Bounds size times pixelsPerUnit gives the sprite size in pixels, so a pivot of (32,16) on a
    /// 64x64 sprite becomes (0.5, 0.25).
    /// </summary>
    Vector2 CurrPivot()
    {
        Sprite sp = image.overrideSprite;

        Vector2 pivot = sp.pivot;
        Bounds bo = sp.bounds;

        pivot.x /= (bo.size.x * sp.pixelsPerUnit);
        pivot.y /= (bo.size.y * sp.pixelsPerUnit);

        return pivot;
    }
}
