/*
 * Packs a list of sprite source textures into one atlas texture and records each sprite's
 * rectangle in normalized atlas coordinates under its name. create does all the work in sequence.
 * It collects the distinct textures and picks a format and starting size, then lets Unity's
 * PackTextures place them, growing the size after each failure. It then optionally squares the
 * atlas, premultiplies alpha, builds m_sprites, and optionally writes a second texture whose
 * per-texture quadrants are swapped. copyTexelsRect is the shared texel copier behind the
 * squaring, the quadrant swap in copyAndShiftRect and the wrap-around borders of
 * makeBorderedTexture.
 */
using BasicTypes;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace SimpleGraphics
{
    public class TexturesAtlas
    {
        /// <summary>
        /// Input to create: a sprite name, the source texture it lives in, and an inner rectangle
        /// given as fractions of that texture, used only when eApplyPadding is set. Several
        /// descriptions may share one texture.
        /// </summary>
        public class SpriteDescription
        {
            public string name;
            public Rect inner;
            public Texture2D texture;

            public SpriteDescription(string name, Rect inner, Texture2D texture)
            {
                this.name = name;
                this.inner = inner;
                this.texture = texture;
            }
        };

        /// <summary>
        /// Entry kept in m_sprites; rectangle is in normalized 0..1 atlas coordinates, as returned
        /// by PackTextures and then adjusted by create.
        /// </summary>
        public class Sprite
        {
            public string name;
            public Rect rectangle;
        };

        /// <summary>
        /// Bit flags combined with |; each value is a distinct power of two so create tests each
        /// one with a mask, and eDefault sets none.
        /// </summary>
        public enum EType
        {
            eDefault = 0,
            eGenerateMipmaps = 1,
            ePremultiplyAlpha = 2,
            eApplyPadding = 4,
            eSecondShiftedTexture = 8,
        };

        /// <summary>
        /// Sprite lookup sorted by name, replaced by every create call.
        /// </summary>
        public SortedList<string, Sprite> m_sprites;
        public Texture2D m_texture;
        /// <summary>
        /// Written only when eSecondShiftedTexture is set; it has the same size and format as
        /// m_texture, but each packed texture's four quadrants are swapped diagonally.
        /// </summary>
        public Texture2D m_texture_shifted;
        EType m_atlas_type;

        public TexturesAtlas()
        {
        }

        /// <summary>
        /// Builds the atlas from scratch, destroying a previous m_texture first. Throws once a
        /// failed pack leaves the width above 4096.
        /// </summary>
        public void create(List<SpriteDescription> sprites, EType atlas_type)
        {
            m_atlas_type = atlas_type;

            bool atlas_contains_mipmaps = ((m_atlas_type & EType.eGenerateMipmaps) == EType.eGenerateMipmaps);
            bool atlas_has_shifted_parametrization = ((m_atlas_type & EType.eSecondShiftedTexture) == EType.eSecondShiftedTexture);
            bool atlas_premultiplied = ((m_atlas_type & EType.ePremultiplyAlpha) == EType.ePremultiplyAlpha);
            bool atlas_padded = ((m_atlas_type & EType.eApplyPadding) == EType.eApplyPadding);

            Texture2D specialTexture = null;

            MemoryProfiler.CpuProfiler.BeginSample("TextureAtlas.create");

            MemoryProfiler.CpuProfiler.BeginSample("First half");
            if (null != m_texture)
            {
                UnityEngine.GameObject.Destroy(m_texture);
                m_texture = null;
            }

            // Distinct textures keyed by instance ID, so a texture shared by several sprites is
            // packed once. The sorted key order fixes the order of textures_array and so of the
            // rects returned by PackTextures, and the sprite loop relies on IndexOfKey giving that
            // same index.
            SortedList<int, Texture2D> textures_table = new SortedList<int, Texture2D>();

            foreach (SpriteDescription sprite in sprites)
            {
                if (!textures_table.ContainsKey(sprite.texture.GetInstanceID()))
                {
                    textures_table.Add(sprite.texture.GetInstanceID(), sprite.texture);
                }
            }

            bool atlas_contains_alpha = false;
            // A single source texture in one of these alpha-capable formats makes the whole atlas
            // ARGB32; otherwise RGB24 is used and alpha is dropped.
            foreach (var item in textures_table)
            {
                if (item.Value.format == TextureFormat.RGBA32 || item.Value.format == TextureFormat.ARGB32 || item.Value.format == TextureFormat.DXT5 ||
                    item.Value.format == TextureFormat.BGRA32 || item.Value.format == TextureFormat.ARGB4444 || item.Value.format == TextureFormat.RGBA4444)
                {
                    atlas_contains_alpha = true;
                }
            }

            TextureFormat atlas_format = atlas_contains_alpha ? TextureFormat.ARGB32 : TextureFormat.RGB24;

            Texture2D[] textures_array = new Texture2D[textures_table.Count];
            int i = 0;
            foreach (var item in textures_table)
            {
                // With mipmaps requested, only the first texture in key order is replaced, by a
                // copy in the atlas format whose mip chain is built by Apply(true, false); that
                // copy is destroyed after packing.
                if (atlas_contains_mipmaps && i == 0)
                {
                    specialTexture = new Texture2D(item.Value.width, item.Value.height, atlas_format, true);
                    specialTexture.SetPixels(item.Value.GetPixels());
                    specialTexture.Apply(true, false);
                    textures_array[i] = specialTexture;
                }
                else
                {
                    textures_array[i] = item.Value;
                }

                ++i;
            }

            // Total source area in texels, used only to choose a starting atlas size.
            int atlas_texels = 0;
            for (i = 0; i < textures_array.Length; ++i)
            {
                atlas_texels += textures_array[i].width * textures_array[i].height;
            }

            int atlas_size_x = 1024;
            int atlas_size_y = 1024;

            if (atlas_has_shifted_parametrization)
            {
                atlas_size_x = 4096;
                atlas_size_y = 4096;
            }

            // Grows until the area exceeds the texels by 15%, doubling the width when square and
            // the height otherwise. Example: 1,000,000 texels needs 1,150,000, which is more than
            // 1024*1024, so the size becomes 2048x1024 (2,097,152) and the loop stops.
            while (115 * atlas_texels / 100 > atlas_size_x * atlas_size_y)
            {
                if (atlas_size_x > atlas_size_y)
                    atlas_size_y *= 2;
                else
                    atlas_size_x *= 2;
            }

            Rect[] rects;
            MemoryProfiler.CpuProfiler.EndSample();

            MemoryProfiler.CpuProfiler.BeginSample("Second half");

            MemoryProfiler.CpuProfiler.BeginSample("Actual creating");
            // Packs with no padding between textures and atlas_size_x as the maximum size.
            // PackTextures returns null when the textures do not fit; the texture is then
            // destroyed and the size grows before the next try.
            while (true)
            {
                m_texture = new Texture2D(atlas_size_x, atlas_size_y, atlas_format, atlas_contains_mipmaps);
                m_texture.name = "atlas";

                MemoryProfiler.CpuProfiler.BeginSample("Calling pack textures");
                rects = m_texture.PackTextures(textures_array, 0, atlas_size_x);
                MemoryProfiler.CpuProfiler.EndSample();

                if (rects != null)
                {
                    break;
                }
                else
                {
                    UnityEngine.GameObject.Destroy(m_texture);
                    m_texture = null;
                }

                // cannot pack textures into the atlas -> make atlas larger
                if (atlas_size_x == atlas_size_y)
                    atlas_size_x *= 2;
                else
                    atlas_size_y *= 2;

                // Here the width doubles when square and the height otherwise, the reverse of the
                // area loop above. With eSecondShiftedTexture the start is already 4096, so a
                // single failed pack throws.
                if (atlas_size_x > 4096)
                {
                    throw new System.Exception("cannot pack textures into atlas");
                }
            };

            // Clamp stops sampling at the atlas edges from wrapping to the opposite edge.
            m_texture.wrapMode = TextureWrapMode.Clamp;
            MemoryProfiler.CpuProfiler.EndSample();


            MemoryProfiler.CpuProfiler.BeginSample("Squareing");
            // squareing atlas - like 1024x512 -> 1024x1024
            if (atlas_has_shifted_parametrization && (m_texture.width != m_texture.height))
            {
                // PackTextures may leave the texture smaller than requested, so the real width and
                // height are read from m_texture. The old texels go to the lower-left corner of
                // the square, and because the rects are normalized they shrink along the enlarged
                // axis.
                int atlas_new_square_size = Mathf.Max(m_texture.width, m_texture.height);
                var square_atlas = new Texture2D(atlas_new_square_size, atlas_new_square_size, atlas_format, atlas_contains_mipmaps);
                square_atlas.name = "atlas";
                var old_tex = m_texture.GetPixels32();
                var new_tex = new Color32[atlas_new_square_size * atlas_new_square_size];

                copyTexelsRect(old_tex, new_tex,
                    new Point2i(m_texture.width, m_texture.height),
                    new Point2i(atlas_new_square_size, atlas_new_square_size),
                    new Point2i(0, 0),
                    new Point2i(0, 0),
                    new Point2i(m_texture.width, m_texture.height));

                square_atlas.SetPixels32(new_tex);
                square_atlas.Apply();

                float mul_x = 1.0f;
                float mul_y = 1.0f;

                if (m_texture.width > m_texture.height)
                {
                    mul_y = (float)m_texture.height / m_texture.width;
                }
                else
                {
                    mul_x = (float)m_texture.width / m_texture.height;
                }

                // Example: 1024x512 becomes 1024x1024 with mul_y = 0.5, so a rect at y 0.5 with
                // height 0.5 becomes y 0.25 with height 0.25, still covering texel rows 256..511.
                for (i = 0; i < rects.Length; ++i)
                {
                    var r = rects[i];
                    rects[i] = new Rect(r.x * mul_x, r.y * mul_y, r.width * mul_x, r.height * mul_y);
                }

                UnityEngine.GameObject.Destroy(m_texture);

                m_texture = square_atlas;
            }
            MemoryProfiler.CpuProfiler.EndSample();


            MemoryProfiler.CpuProfiler.BeginSample("Multiply alpha");
            // Runs only when the atlas kept alpha. Apply(true) also rebuilds the mip levels from
            // the premultiplied texels, and because this runs before the shifted copy is made,
            // that copy is premultiplied too.
            if (atlas_contains_alpha && atlas_premultiplied)
            {
                Color[] texels = m_texture.GetPixels();
                for (i = 0; i < texels.Length; ++i)
                {
                    texels[i].r *= texels[i].a;
                    texels[i].g *= texels[i].a;
                    texels[i].b *= texels[i].a;
                }
                m_texture.SetPixels(texels);
                m_texture.Apply(true);
            }
            MemoryProfiler.CpuProfiler.EndSample();

            MemoryProfiler.CpuProfiler.BeginSample("Building sprites");

            // build lookup dictionary
            m_sprites = new SortedList<string, Sprite>();

            // One Sprite per description, even when several descriptions share a texture; they
            // then get the same rect unless padding selects different inner parts.
            foreach (var item in sprites)
            {
                var sprite = new Sprite();
                sprite.name = item.name;
                int index = textures_table.IndexOfKey(item.texture.GetInstanceID());
                if (atlas_padded)
                {
                    // With padding, inner is a fraction of the packed rect. Example: r = (0.5, 0,
                    // 0.25, 0.25) and inner = (0.1, 0.1, 0.8, 0.8) give (0.525, 0.025, 0.2, 0.2).
                    var r = rects[index];
                    sprite.rectangle = new Rect(
                        r.x + r.width * item.inner.x,
                        r.y + r.height * item.inner.y,
                        r.width * item.inner.width,
                        r.height * item.inner.height);
                }
                else
                {
                    sprite.rectangle = rects[index];
                }
                // SortedList.Add throws on a duplicate key, so sprite names must be unique.
                m_sprites.Add(sprite.name, sprite);
            }

            // cleanup
            if (specialTexture != null)
            {
                // The mipmapped copy is not needed once its texels have been packed into the
                // atlas.
                GameObject.DestroyObject(specialTexture);
            }

            if (atlas_has_shifted_parametrization)
            {
                // Sizes are read again because packing and squaring may have changed them; with
                // this flag the atlas is square at this point.
                atlas_size_x = m_texture.width;
                atlas_size_y = m_texture.height;

                if (null != m_texture_shifted)
                {
                    UnityEngine.GameObject.Destroy(m_texture_shifted);
                }
                m_texture_shifted = new Texture2D(atlas_size_x, atlas_size_y, atlas_format, atlas_contains_mipmaps);
                m_texture_shifted.name = "atlas_shifted";

                {
                    var orig_tex = m_texture.GetPixels32();
                    // Texels not covered by any packed texture keep the default Color32 value in
                    // the shifted copy.
                    var shifted_tex = new Color32[atlas_size_x * atlas_size_y];

                    int rect_index = 0;
                    for (i = 0; i < textures_table.Count; ++i)
                    {                        
                        Texture2D tex = textures_table.Values[i];

                        // The rect's normalized origin is turned back into a texel position, e.g.
                        // x 0.25 in a 2048-wide atlas gives 512. The rect size comes from the
                        // source texture, which matches the packed size because packing uses no
                        // padding.
                        int x_start = UnityEngine.Mathf.RoundToInt(rects[rect_index].x * atlas_size_x);
                        int y_start = UnityEngine.Mathf.RoundToInt(rects[rect_index].y * atlas_size_y);

                        copyAndShiftRect(
                            orig_tex, 
                            shifted_tex, 
                            new Point2i(x_start, y_start),					// where rect begins
                            new Point2i(tex.width, tex.height),             // rect size
                            new Point2i(atlas_size_x, atlas_size_y));

                        ++rect_index;
                    }

                    m_texture_shifted.SetPixels32(shifted_tex);
                    m_texture_shifted.Apply();
                }
            }

            
            MemoryProfiler.CpuProfiler.EndSample();

            MemoryProfiler.CpuProfiler.EndSample();

            MemoryProfiler.CpuProfiler.EndSample();
        }

        /// <summary>
        /// Returns a copy of source with border texels added on every side, filled by wrap-around:
        /// each border strip and corner takes texels from the opposite side of the source, as if
        /// the image were tiled. Example: a 4x4 source with border 1 becomes 6x6, and destination
        /// column 0, rows 1..4 hold source column 3. border must not exceed the source width or
        /// height.
        /// </summary>
        Texture2D makeBorderedTexture(Texture2D source, int border, bool alpha)
        {
            int atlas_size_x = source.width + 2 * border;
            int atlas_size_y = source.height + 2 * border;

            // BGRA32 keeps alpha; RGB24 drops it. The result has no mip levels.
            var result = new Texture2D(atlas_size_x, atlas_size_y, (alpha ? TextureFormat.BGRA32 : TextureFormat.RGB24), false);

            var orig_tex = source.GetPixels32();
            var new_tex = new Color32[atlas_size_x * atlas_size_y];

            copyTexelsRect(orig_tex, new_tex,               // source/dest textures
                new Point2i(source.width, source.height),   // source size
                new Point2i(atlas_size_x, atlas_size_y),    // dest size
                new Point2i(0, 0),								// from where copying data
                new Point2i(border, border),					// where in destination rectange to start
                new Point2i(source.width, source.height));    // rect size

            // left upper corner
            copyTexelsRect(orig_tex, new_tex,	            // source/dest textures
                new Point2i(source.width, source.height),   // source size
                new Point2i(atlas_size_x, atlas_size_y),    // dest size
                new Point2i(source.width - border, source.height - border),	// FROM where copying data
                new Point2i(0, 0),								// TO where in destination rectange to start
                new Point2i(border, border));					// rect size

            // upper border
            copyTexelsRect(orig_tex, new_tex,	            // source/dest textures
                new Point2i(source.width, source.height),   // source size
                new Point2i(atlas_size_x, atlas_size_y),    // dest size
                new Point2i(0, source.height - border),     // from where copying data
                new Point2i(border, 0),							// where in destination rectange to start
                new Point2i(source.width, border));          // rect size

            // right upper border
            copyTexelsRect(orig_tex, new_tex,	            // source/dest textures
                new Point2i(source.width, source.height),   // source size
                new Point2i(atlas_size_x, atlas_size_y),    // dest size
                new Point2i(0, source.height - border),		// from where copying data
                new Point2i(atlas_size_x - border, 0),		// where in destination rectange to start
                new Point2i(border, border));					// rect size

            // left border
            copyTexelsRect(orig_tex, new_tex,               // source/dest textures
                new Point2i(source.width, source.height),   // source size
                new Point2i(atlas_size_x, atlas_size_y),    // dest size
                new Point2i(source.width - border, 0),      // from where copying data
                new Point2i(0, border),							// where in destination rectange to start
                new Point2i(border, source.height));			// rect size

            // right border
            copyTexelsRect(orig_tex, new_tex,               // source/dest textures
                new Point2i(source.width, source.height),   // source size
                new Point2i(atlas_size_x, atlas_size_y),    // dest size
                new Point2i(0, 0),								// from where copying data
                new Point2i(atlas_size_x - border, border),		// where in destination rectange to start
                new Point2i(border, source.height));			// rect size

            // left bottom border
            copyTexelsRect(orig_tex, new_tex,               // source/dest textures
                new Point2i(source.width, source.height),   // source size
                new Point2i(atlas_size_x, atlas_size_y),    // dest size
                new Point2i(source.width - border, 0),		// from where copying data
                new Point2i(0, atlas_size_y - border),			// where in destination rectange to start
                new Point2i(border, border));					// rect size

            // bottom border
            copyTexelsRect(orig_tex, new_tex,               // source/dest textures
                new Point2i(source.width, source.height),   // source size
                new Point2i(atlas_size_x, atlas_size_y),    // dest size
                new Point2i(0, 0),								// from where copying data
                new Point2i(border, atlas_size_y - border),		// where in destination rectange to start
                new Point2i(source.width, border));			// rect size

            // right bottom border
            copyTexelsRect(orig_tex, new_tex,               // source/dest textures
                new Point2i(source.width, source.height),   // source size
                new Point2i(atlas_size_x, atlas_size_y),    // dest size
                new Point2i(0, 0),								// from where copying data
                new Point2i(atlas_size_x - border, atlas_size_y - border),		// where in destination rectange to start
                new Point2i(border, border));					// rect size

            // Apply uploads the assembled texels to the texture.
            result.SetPixels32(new_tex);
            result.Apply();

            return result; 
        }

        // copies rectangle from source to destination.
        // src_size, dst_size - sizes of source and destination textures
        // src_start - where in source to start rectangle
        // dst_start - where in destination to start rect
        // rect_size - rectangle size
        static void copyTexelsRect(Color32[] source, Color32[] destination,
            Point2i src_size, Point2i dst_size,
            Point2i src_start, Point2i dst_start,
            Point2i rect_size)
        {
            // Both images must hold the whole rect, judged by start plus size against the image
            // size on each axis; otherwise the exception text gives the sizes and start.
            if (src_size.x < src_start.x + rect_size.x || src_size.y < src_start.y + rect_size.y)
            {
                throw (new System.Exception("source too small: " + src_size + ", start: " + src_start + ", rect_size: " + rect_size));
            }
            if (dst_size.x < dst_start.x + rect_size.x || dst_size.y < dst_start.y + rect_size.y)
            {
                throw (new System.Exception("dst too small: " + dst_size + ", start: " + dst_start + ", rect_size: " + rect_size));
            }

            for (int j = 0; j < rect_size.y; j++)
            {
                for (int i = 0; i < rect_size.x; i++)
                {
                    int inputX = src_start.x + i;
                    int inputY = src_start.y + j;
                    int outputX = dst_start.x + i;
                    int outputY = dst_start.y + j;
                    // Arrays are row-major with the width as stride, the layout GetPixels32
                    // returns: texel (x, y) sits at x + y * width.
                    destination[outputX + outputY * dst_size.x] = source[inputX + inputY * src_size.x];
                }
            }
        }

        /// <summary>
        /// Swaps the four quadrants of one rectangle diagonally. Lower-left goes to upper-right and
        /// lower-right to upper-left, and back. Source and destination are different arrays, so the
        /// order of the four copies does not matter. Example: a 64x64 rect at (128, 0) has halves
        /// of 32, so texels (128..159, 0..31) move to (160..191, 32..63).
        /// </summary>
        static void copyAndShiftRect(Color32[] source, Color32[] destination,
            Point2i src_start,
            Point2i rect_size,
            Point2i atlas_size)
        {
            var rect_size_by_2 = rect_size / 2;

            copyTexelsRect(source, destination,
                atlas_size, atlas_size,
                src_start,
                src_start + rect_size_by_2,
                rect_size_by_2);

            copyTexelsRect(source, destination,
                atlas_size, atlas_size,
                src_start + new Point2i(rect_size_by_2.x, 0),
                src_start + new Point2i(0, rect_size_by_2.y),
                rect_size_by_2);

            copyTexelsRect(source, destination,
                atlas_size, atlas_size,
                src_start + new Point2i(0, rect_size_by_2.y),
                src_start + new Point2i(rect_size_by_2.x, 0),
                rect_size_by_2);

            copyTexelsRect(source, destination,
                atlas_size, atlas_size,
                src_start + rect_size_by_2,
                src_start,
                rect_size_by_2);
        }
    }
}
