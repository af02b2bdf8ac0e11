// Stand-in for HSBColor, a community colour script (hue, saturation, brightness and alpha, each 0..1)
// used by pomulo. Own code written from its caller: conversions to and from UnityEngine.Color.
using System;
using UnityEngine;

[Serializable]
public struct HSBColor
{
    public float h;
    public float s;
    public float b;
    public float a;

    public static HSBColor FromColor(Color color)
    {
        float max = Math.Max(color.r, Math.Max(color.g, color.b));
        float min = Math.Min(color.r, Math.Min(color.g, color.b));
        float delta = max - min;
        HSBColor hsb = new HSBColor();
        hsb.b = max;
        hsb.s = max > 0 ? delta / max : 0;
        hsb.a = color.a;
        if (delta > 0)
        {
            float sector;
            if (max == color.r) sector = (color.g - color.b) / delta;
            else if (max == color.g) sector = 2 + (color.b - color.r) / delta;
            else sector = 4 + (color.r - color.g) / delta;
            float hue = sector / 6f;
            hsb.h = hue < 0 ? hue + 1 : hue;
        }
        return hsb;
    }

    /// <summary>The colour; the hue wraps around, saturation and brightness are kept within 0..1.</summary>
    public Color ToColor()
    {
        float sat = Math.Clamp(s, 0f, 1f);
        float bri = Math.Clamp(b, 0f, 1f);
        if (sat == 0) return new Color(bri, bri, bri, a);
        float hue = (h - (float)Math.Floor(h)) * 6f;
        int sector = (int)Math.Floor(hue) % 6;
        float f = hue - (float)Math.Floor(hue);
        float p = bri * (1 - sat);
        float q = bri * (1 - sat * f);
        float t = bri * (1 - sat * (1 - f));
        switch (sector)
        {
            case 0: return new Color(bri, t, p, a);
            case 1: return new Color(q, bri, p, a);
            case 2: return new Color(p, bri, t, a);
            case 3: return new Color(p, q, bri, a);
            case 4: return new Color(t, p, bri, a);
            default: return new Color(bri, p, q, a);
        }
    }
}
