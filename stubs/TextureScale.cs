// Stand-in for TextureScale, a community script that resizes a Texture2D in place (used by foto).
// Own code written from its caller: real bilinear resampling over the texture's pixels.
using System;
using UnityEngine;

public class TextureScale
{
    /// <summary>Resamples <paramref name="tex"/> to newWidth x newHeight, each new pixel blended from the four
    /// source pixels nearest to its centre.</summary>
    public static void Bilinear(Texture2D tex, int newWidth, int newHeight)
    {
        int width = tex.width;
        int height = tex.height;
        Color[] source = tex.GetPixels();
        Color[] result = new Color[newWidth * newHeight];
        float scaleX = (float)width / newWidth;
        float scaleY = (float)height / newHeight;
        for (int y = 0; y < newHeight; y++)
        {
            float sy = Math.Clamp((y + 0.5f) * scaleY - 0.5f, 0f, height - 1);
            int y0 = (int)sy;
            int y1 = Math.Min(y0 + 1, height - 1);
            float fy = sy - y0;
            for (int x = 0; x < newWidth; x++)
            {
                float sx = Math.Clamp((x + 0.5f) * scaleX - 0.5f, 0f, width - 1);
                int x0 = (int)sx;
                int x1 = Math.Min(x0 + 1, width - 1);
                float fx = sx - x0;
                Color bottom = Lerp(source[y0 * width + x0], source[y0 * width + x1], fx);
                Color top = Lerp(source[y1 * width + x0], source[y1 * width + x1], fx);
                result[y * newWidth + x] = Lerp(bottom, top, fy);
            }
        }
        tex.Resize(newWidth, newHeight);
        tex.SetPixels(result);
        tex.Apply();
    }

    static Color Lerp(Color c0, Color c1, float t)
    {
        return new Color(c0.r + (c1.r - c0.r) * t, c0.g + (c1.g - c0.g) * t,
                         c0.b + (c1.b - c0.b) * t, c0.a + (c1.a - c0.a) * t);
    }
}
