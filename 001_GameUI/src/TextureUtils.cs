using System;
using UnityEngine;

public static class TextureUtils
{
    /// <summary>
    /// Method performing vertical flip of the texture
    /// </summary>
    /// <param name="t">Source texture. Requires to be readable (copy pixels flipped into source)</param>
    /// <param name="flipHorizontalToo">In addition to vertical, also need to flip horizontal</param>
    public static void flipVertical(this Texture2D t, bool flipHorizontalToo = false)
    {
        // GetPixels throws unless the texture is readable. Nothing here calls Apply, so the
        // flipped pixels reach the GPU only after the caller applies them.
        Color[] colors = t.GetPixels();
        TextureUtils.flipVertical(ref colors, t.width, t.height, flipHorizontalToo);
        t.SetPixels(colors);
    }

    /// <summary>
    /// Method performing vertical flip of the pixel array
    /// </summary>
    /// <param name="colors">Pixels to flip in place</param>
    /// <param name="width">Width of the image in pixels</param>
    /// <param name="height">Height of the image in pixels. Must be even</param>
    /// <param name="flipHorizontalToo">In addition to vertical, also need to flip horizontal</param>
    public static void flipVertical(ref Color[] colors, int width, int height, bool flipHorizontalToo = false)
    {
        // The loop swaps height/2 row pairs, so an odd middle row would never be visited.
        if (height % 2 != 0)
        {
            throw new Exception("FlipVertical requires that height is even");
        }

        for (int i = 0; i < height / 2; ++i)
            for (int x = 0; x < width; ++x)
            {
                int ind_from = x +             i            * width;
                // Pixel (x,i) swaps with (x, height-1-i), or with (width-1-x, height-1-i) when
                // flipping horizontally too. Example: width 4, height 2, x 0, i 0 gives index 7.
                int ind_to   = (flipHorizontalToo ? width - 1 - x : x) + (height - 1 - i) * width;

                Color tmp= colors[ind_from];
                colors[ind_from] = colors[ind_to];
                colors[ind_to] = tmp;
            }
    }

    /// <summary>
    /// Method performing horizontal flip of the texture
    /// </summary>
    /// <param name="t">Source texture. Requires to be readable (copy pixels flipped into source)</param>
    public static void flipHorizontal(this Texture2D t)
    {
        // Only even widths are accepted. Each row swaps width/2 column pairs.
        if (t.width % 2 != 0)
        {
            throw new Exception("FlipHorizontal requires that width is even");
        }

        Color[] colors = t.GetPixels();

        for (int y = 0; y < t.height; ++y)
            for (int x = 0; x < t.width / 2; ++x)
            {
                int ind_from = x + y * t.width;
                int ind_to = (t.width - 1 - x) + y * t.width;

                Color tmp = colors[ind_from];
                colors[ind_from] = colors[ind_to];
                colors[ind_to] = tmp;
            }

        t.SetPixels(colors);
    }

    /// <summary>
    /// Only mip level 0 is written, and nothing is uploaded until the caller calls Apply.
    /// </summary>
    public static void fillColor(this Texture2D t, Color color)
    {
        Color[] colors = new Color[t.height * t.width];

        for (int i = 0; i < colors.Length; i++)
        {
            colors[i] = color;
        }

        t.SetPixels(colors);
    }

	/// <summary>
    /// Given the inputValue [0-1], the contrast is eased based on a cosine curve.
    /// </summary>
    /// <param name="input">The inputValue to ease</param>
    /// <param name="contrast">If contrast is zero, the inputValue is unchanged; its sign selects the curve and its magnitude the blend towards it</param>
    /// <returns>The eased inputValue</returns>
    public static float contrast(float input, float contrast)
    {
        float output;

        // Both branches keep 0, 0.5 and 1 fixed. At 0.75 the negative curve gives about 0.646,
        // pulling towards 0.5. The positive curve gives about 0.854, pushing away from it.
        if (contrast < 0)
        {
            if (input > 0.5)
                output = 0.5f + (1f - Mathf.Cos((input - 0.5f)* Mathf.PI)) / 2f;
            else
                output = 0.5f - (1f - Mathf.Cos((0.5f - input) * Mathf.PI)) / 2f;
        }
        else
        {
            if (input > 0.5)
                output = 0.5f + Mathf.Cos((input - 0.5f - 0.5f) * Mathf.PI) / 2f;
            else
                output = 0.5f - Mathf.Cos((0.5f - input - 0.5f) * Mathf.PI) / 2f;
        }

        // Mathf.Lerp clamps its factor, so any |contrast| above 1 acts like 1.
        return Mathf.Lerp(input, output, Mathf.Abs(contrast));
    }

    public static void contrast(ref Color[] colors, int width, int height, float contr)
    {
        if (contr == 0.0f)
            return; //no contrast changed, no processing required

        // A 256-entry table holds the curve, so the cosine runs 256 times rather than per pixel.
        // Clamp keeps rounded results inside a byte.
        byte[] arr = new byte[256];

        for(int i=0;i<256;i++)
        {
            arr[i] = (byte)Mathf.Clamp(Mathf.RoundToInt(contrast(i / 255.0f, contr) * 255), 0, 255);
        }

        for(int i=0;i<colors.Length;i++)
        {
            // The Color32 round trip quantizes every channel to 8 bits. Alpha is otherwise
            // unchanged.
            Color32 c = (Color32)colors[i];

            c.r = arr[c.r];
            c.g = arr[c.g];
            c.b = arr[c.b];

            colors[i] = c;
        }
    }

    public static bool isTrueColor(this TextureFormat format)
    {
        return format == TextureFormat.RGB24 ||
            format == TextureFormat.RGBA32 ||
            format == TextureFormat.ARGB32 ||
            format == TextureFormat.BGRA32;
    }

    /// <summary>
    /// Only DXT1 and DXT5 return true. Every other format returns false.
    /// </summary>
    public static bool isCompressed(this TextureFormat format)
    {
        return format == TextureFormat.DXT1 ||
            format == TextureFormat.DXT5;
    }

    public static Texture2D deepCopyTexture2D(Texture2D texture)
    {
        if (texture == null) { return null; }

        // Only mip level 0 is copied. Apply then rebuilds the other levels from it. The source
        // must be readable.
        Texture2D res = new Texture2D(texture.width, texture.height, texture.format, texture.mipmapCount > 1);
        res.SetPixels32(texture.GetPixels32());
        res.Apply();

        return res;
    }

    /// <summary>
    /// A size x size cube map from the six face textures (each read nearest-pixel at the cube's
    /// size; a missing face stays black), every face flipped vertically when flip is set. The
    /// faces must be readable.
    /// </summary>
    public static Cubemap buildCubeMap(System.Collections.Generic.Dictionary<CubemapFace, Texture2D> faces, bool flip, int size)
    {
        Cubemap cubemap = new Cubemap(size, TextureFormat.RGBA32, false);
        foreach (var face in faces)
        {
            if (face.Value == null)
            {
                continue;
            }
            Color[] source = face.Value.GetPixels();
            Color[] colors = new Color[size * size];
            for (int y = 0; y < size; ++y)
                for (int x = 0; x < size; ++x)
                {
                    colors[x + y * size] = source[(x * face.Value.width / size) + (y * face.Value.height / size) * face.Value.width];
                }
            if (flip)
            {
                flipVertical(ref colors, size, size);
            }
            cubemap.SetPixels(colors, face.Key);
        }
        cubemap.Apply();
        return cubemap;
    }
}
