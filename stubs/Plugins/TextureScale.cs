// Stand-in for the TextureScale script (resizing a Texture2D's pixels), written for this project.
using System;
using UnityEngine;

public static class TextureScale
{
    /// <summary>
    /// Resizes the texture to newWidth x newHeight, each new pixel a bilinear blend of the four
    /// source pixels around its centre (edges clamp), then applies the new pixels.
    /// </summary>
    public static void Bilinear(Texture2D tex, int newWidth, int newHeight)
    {
        if (newWidth <= 0 || newHeight <= 0)
        {
            throw new ArgumentOutOfRangeException("newWidth", "TextureScale: the new size must be positive");
        }
        int width = tex.width;
        int height = tex.height;
        if (width == 0 || height == 0)
        {
            tex.Resize(newWidth, newHeight);
            tex.Apply();
            return;
        }
        Color[] source = tex.GetPixels();
        Color[] result = new Color[newWidth * newHeight];
        for (int y = 0; y < newHeight; y++)
        {
            float sy = Clamp((y + 0.5f) * height / newHeight - 0.5f, 0f, height - 1);
            int y0 = (int)sy;
            int y1 = Math.Min(y0 + 1, height - 1);
            float fy = sy - y0;
            for (int x = 0; x < newWidth; x++)
            {
                float sx = Clamp((x + 0.5f) * width / newWidth - 0.5f, 0f, width - 1);
                int x0 = (int)sx;
                int x1 = Math.Min(x0 + 1, width - 1);
                float fx = sx - x0;
                Color bottom = Mix(source[y0 * width + x0], source[y0 * width + x1], fx);
                Color top = Mix(source[y1 * width + x0], source[y1 * width + x1], fx);
                result[y * newWidth + x] = Mix(bottom, top, fy);
            }
        }
        tex.Resize(newWidth, newHeight);
        tex.SetPixels(result);
        tex.Apply();
    }

    private static float Clamp(float value, float min, float max)
    {
        return value < min ? min : (value > max ? max : value);
    }

    private static Color Mix(Color a, Color b, float t)
    {
        return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
    }
}
