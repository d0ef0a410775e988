/*
 * Loads a map texture and its mask from Resources, then times one
 * RegionBitmapBuilder.generateTextures call (passing GLOW_BORDER, 17, as the third argument) and
 * logs the elapsed milliseconds as a warning. writeText can dump an int array to a text file as
 * rows of hexadecimal values.
 */
using UnityEngine;
using WorldMap;

public class TestMap : MonoBehaviour
{
    int GLOW_BORDER = 17;

    RegionBitmapBuilder m_builder = new RegionBitmapBuilder();

    void Start()
    {
        var map = Utils.ResourcesLoad<Texture2D>("map/map");
        var maskTexture = Utils.ResourcesLoad<Texture2D>("map/map_mask");
        // A missing mask only logs a warning, and generation still runs with the null mask.
        if (maskTexture == null)
        {
            Log.Warning("textureMask is null!");
        }


        System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
        stopwatch.Start();
        m_builder.generateTextures(map, maskTexture, GLOW_BORDER);
        stopwatch.Stop();
        Log.Warning("elapsed ms: " + stopwatch.Elapsed.TotalMilliseconds);

    }

    void writeText(int[] tab, int width, string filename)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // j advances only in the inner loop, so each outer pass writes one row of width values;
        // for example, width 4 and 8 values give two lines.
        for (int j = 0; j < tab.Length; )
        {
            for (int i = 0; i < width; i++)
            {
                sb.Append((tab[j]).ToString("X") + " ");
                j++;
            }
            sb.Append("\n");
        }
        // Passing false overwrites any existing file instead of appending to it.
        System.IO.StreamWriter file = new System.IO.StreamWriter(@filename, false);
        file.Write(sb.ToString());
        file.Close();
    }

    void Update()
    {

    }

}
