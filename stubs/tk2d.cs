// Stand-in for 2D Toolkit (tk2d), a commercial Unity asset that cannot be had here.
// Only the members the game's scripts use, plus the host's hooks; written from those callers.
// Sprites and animations draw nothing: they keep what they show and play so the host and tests can read it.
using System;
using UnityEngine;

/// <summary>Stand-in: a sprite atlas, reduced to its list of sprite names (the id is the index).</summary>
public class tk2dSpriteCollectionData : UnityEngine.Object
{
    public string[] spriteNames;

    /// <summary>HOST: an atlas named <paramref name="name"/> holding these sprites.</summary>
    public tk2dSpriteCollectionData(string name, params string[] spriteNames)
    {
        this.name = name;
        this.spriteNames = spriteNames ?? new string[0];
    }

    /// <summary>The id of the sprite of that name, -1 when the atlas has none.</summary>
    public int GetSpriteIdByName(string name)
    {
        return name == null ? -1 : Array.IndexOf(spriteNames, name);
    }
}

/// <summary>Stand-in: how big a sprite made at run time is; here always one world unit a pixel.</summary>
public class tk2dSpriteCollectionSize
{
    public static tk2dSpriteCollectionSize ForTk2dCamera()
    {
        return new tk2dSpriteCollectionSize();
    }
}

/// <summary>Stand-in: a sprite: which sprite of which atlas it shows, its tint and flip.</summary>
public class tk2dSprite : MonoBehaviour
{
    public tk2dSpriteCollectionData Collection;
    public int spriteId;
    public Color color = Color.white;
    public bool FlipX;
    /// <summary>Set for sprites made from a texture: the texture and the part of it shown.</summary>
    public Texture2D texture;
    public Rect region;

    /// <summary>The name of the sprite shown, null when it shows none of an atlas.</summary>
    public string CurrentSpriteName
    {
        get
        {
            if (Collection == null || spriteId < 0 || spriteId >= Collection.spriteNames.Length) return null;
            return Collection.spriteNames[spriteId];
        }
    }

    /// <summary>Shows the sprite of that name from its own atlas; an unknown name changes nothing.</summary>
    public void SetSprite(string name)
    {
        if (Collection == null) return;
        int id = Collection.GetSpriteIdByName(name);
        if (id >= 0) spriteId = id;
    }

    /// <summary>Shows sprite <paramref name="id"/> of atlas <paramref name="collection"/>; no atlas or an id it
    /// does not hold changes nothing.</summary>
    public void SetSprite(tk2dSpriteCollectionData collection, int id)
    {
        if (collection == null || id < 0 || id >= collection.spriteNames.Length) return;
        Collection = collection;
        spriteId = id;
    }

    /// <summary>A new object whose sprite shows <paramref name="region"/> of <paramref name="texture"/>, drawn at
    /// the region's size in pixels (one world unit a pixel). The anchor is where the object's origin lies in the
    /// region; the renderer stand-in has no offset, so it is not kept.</summary>
    public static GameObject CreateFromTexture(Texture texture, tk2dSpriteCollectionSize size, Rect region, Vector2 anchor)
    {
        GameObject go = new GameObject("sprite");
        tk2dSprite sprite = go.AddComponent<tk2dSprite>();
        sprite.texture = texture as Texture2D;
        sprite.region = region;
        Renderer renderer = go.AddComponent<Renderer>();
        renderer.size = new Vector3(region.width, region.height, 0);
        return go;
    }
}

/// <summary>Stand-in: one animation of an animator: its name, how long it plays and whether it loops.</summary>
public class tk2dSpriteAnimationClip
{
    public string name;
    public float length;
    public bool loop;

    public tk2dSpriteAnimationClip(string name, float length, bool loop)
    {
        this.name = name;
        this.length = length;
        this.loop = loop;
    }
}

/// <summary>Stand-in: plays one of its clips at a time, in game time.</summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
    /// <summary>HOST: the clips this animator has.</summary>
    public tk2dSpriteAnimationClip[] clips = new tk2dSpriteAnimationClip[0];

    /// <summary>The clip last played (kept after it stops).</summary>
    public tk2dSpriteAnimationClip CurrentClip { get; private set; }
    public bool Playing { get; private set; }
    /// <summary>Seconds into the current clip.</summary>
    public float ClipTimeSeconds { get; private set; }

    public tk2dSpriteAnimationClip GetClipByName(string name)
    {
        foreach (tk2dSpriteAnimationClip clip in clips)
            if (clip != null && clip.name == name) return clip;
        return null;
    }

    public bool IsPlaying(string name)
    {
        return Playing && CurrentClip != null && CurrentClip.name == name;
    }

    /// <summary>Plays that clip from its start; a clip it does not have changes nothing.</summary>
    public void Play(string name)
    {
        tk2dSpriteAnimationClip clip = GetClipByName(name);
        if (clip == null) return;
        CurrentClip = clip;
        ClipTimeSeconds = 0;
        Playing = true;
    }

    public void Stop()
    {
        Playing = false;
    }

    void Update()
    {
        if (!Playing || CurrentClip == null) return;
        ClipTimeSeconds += Time.deltaTime;
        if (ClipTimeSeconds < CurrentClip.length) return;
        if (!CurrentClip.loop)
        {
            ClipTimeSeconds = CurrentClip.length;
            Playing = false;
        }
        else
        {
            ClipTimeSeconds = CurrentClip.length > 0 ? ClipTimeSeconds % CurrentClip.length : 0;
        }
    }
}

/// <summary>Stand-in: the 2D camera's zoom (the camera itself is UnityEngine.Camera).</summary>
public class tk2dCamera : MonoBehaviour
{
    public float ZoomFactor = 1f;
}
