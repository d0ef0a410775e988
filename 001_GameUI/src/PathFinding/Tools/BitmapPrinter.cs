/*
 * Turns an int or bool grid into a PNG on disk: the grid's first index becomes x and the second y,
 * a colour table is filled in that layout, applied to a texture of matching size and encoded.
 * Booleans become white or black; integers become a few fixed colours or a repeatable seeded
 * colour.
 */
using UnityEngine;
using System;
using System.IO;
using PathFinding.Layers;

namespace PathFinding.Tools
{
    public class BitmapPrinter
    {
        public BitmapPrinter()
        {

        }

        /// <summary>
        /// The file name is path + imageName + ".png" with nothing inserted between;
        /// File.WriteAllBytes replaces any existing file.
        /// </summary>
        public static void PrintBitmap(int[,] map, string path, string imageName)
        {
            Texture2D textura = new Texture2D(map.GetLength(0), map.GetLength(1));
            Color[] colors = GetColorTable(map);
            textura.SetPixels(colors);
            textura.Apply();

            byte[] bytey;

            bytey = textura.EncodeToPNG();

            File.WriteAllBytes(path + imageName + ".png", bytey);
        }

        public static void PrintBitmap(bool[,] map, string path, string imageName)
        {
            Texture2D textura = new Texture2D(map.GetLength(0), map.GetLength(1));
            Color[] colors = GetColorTable(map);
            textura.SetPixels(colors);
            textura.Apply();

            byte[] bytey;

            bytey = textura.EncodeToPNG();

            File.WriteAllBytes(path + imageName + ".png", bytey);
        }

        private static Color[] GetColorTable(int[,] map)
        {
            Color[] result = new Color[map.GetLength(0) * map.GetLength(1)];

            for (int i = 0; i < map.GetLength(0); i++)
            {
                for (int j = 0; j < map.GetLength(1); j++)
                {
                    // SetPixels expects rows laid out one after another, so cell [i, j] goes to i
                    // + j × width; in a 4-wide map, [1, 2] lands at 9.
                    int at = i + j * map.GetLength(0);
                    result[at] = BitmapPrinter.ColorPainter(map[i, j]);
                }
            }

            return result;
        }

        private static Color[] GetColorTable(bool[,] map)
        {
            Color[] result = new Color[map.GetLength(0) * map.GetLength(1)];

            for (int i = 0; i < map.GetLength(0); i++)
            {
                for (int j = 0; j < map.GetLength(1); j++)
                {
                    int at = i + j * map.GetLength(0);
                    result[at] = BitmapPrinter.ColorPainter(map[i, j]);
                }
            }

            return result;
        }

        private static Color ColorPainter(int r, int g, int b)
        {
            return new Color(r, g, b);

        }
        /// <summary>
        /// Fixed colours for 0, 2 and -42 to -45; any other value seeds Random with its absolute
        /// value, so the same value always gives the same colour. Red falls in 50–249, green
        /// 100–254, blue 0–99 before dividing by 255; a negative value gets the complement of its
        /// positive twin, so 5 and −5 are opposite colours.
        /// </summary>
        private static Color ColorPainter(int c)
        {
            if (c == 0)
                return new Color(0, 0, 0);
            if (c == 2)
                return new Color(100 / 255f, 40 / 255f, 60 / 255f);
            if (c == -42)
                return new Color(1, 0, 1);
            if (c == -43)
                return new Color(1, 0, 0);
            if (c == -44)
                return new Color(0, 1, 0);
            if (c == -45)
                return new Color(1, 1, 0);

            bool dontInvert = c >= 0;

            c = Math.Abs(c);

            System.Random rand = new System.Random(c);

            float red = (rand.Next() % 200) + 50;
            float green = (rand.Next() % 155) + 100;
            float blue = (rand.Next() % 100);

            red /= 255;
            green /= 255;
            blue /= 255;

            if (!dontInvert)
            {
                red = 1 - red;
                green = 1 - green;
                blue = 1 - blue;
            }

            return new Color(red, green, blue);
        }

        private static Color ColorPainter(bool b)
        {
            return b ? new Color(1, 1, 1) : new Color(0, 0, 0);

        }
    }

}
