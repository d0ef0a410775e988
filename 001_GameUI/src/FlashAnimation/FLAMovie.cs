/*
 * Holds a deserialized animation and builds its runtime lookup tables. initialize runs once: it
 * first indexes the symbols by href, then walks every frame of the main timeline's layers. The
 * walk descends into groups and into the timelines of GRAPHIC symbol instances, loading each
 * referenced bitmap from the textures library into the bitmaps dictionary. The XmlIgnore fields
 * hold only these runtime tables and are not part of the XML.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;

namespace FlashAnimation
{
    public class FLAMovie
    {
        public string dataPath;
        public Color32 backgroundColor = (Color32)Color.black;
        public float width;
        public float height;
        public float frameRate = 30;
        public List<FLASymbol> symbols = new List<FLASymbol>();
        public FLATimeline timeline;
        [XmlIgnore]
        public Dictionary<string, FLASymbol> symbolsDictionary = new Dictionary<string, FLASymbol>();
        [XmlIgnore]
        private bool m_initialized = false;
        
        [XmlIgnore]
        public Dictionary<string, Texture2D> bitmaps = new Dictionary<string, Texture2D>();

        public bool isInitialized()
        {
            return m_initialized;
        }

        public void initialize(TexturesLibrary texturesLibrary)
        {
            // The guard means repeated calls neither rebuild the tables nor hit duplicate-key
            // errors on Add.
            if (!m_initialized)
            {
                // Must come before the layer walk, because GRAPHIC instances are resolved through
                // symbolsDictionary.
                registerSymbols(symbols);
                foreach (FLALayer lr in timeline.layers)
                {
                    registerTexturesFromLayer(lr, texturesLibrary);
                }
                m_initialized = true;
            }
        }

        private void registerSymbols(List<FLASymbol> symbols)
        {
            for (int i = 0; i < symbols.Count; i++)
            {
                // Dictionary.Add throws on a duplicate href, so every symbol in the list needs a
                // unique href.
                symbolsDictionary.Add(symbols[i].href, symbols[i]);
            }
        }


        private void registerTexturesFromLayer(FLALayer layer, TexturesLibrary texturesLibrary)
        {
            foreach (FLAFrame fr in layer.frames)
            {
                initializeElementBitmaps(fr.elements, texturesLibrary);
            }
        }

        private void initializeSymbolBitmaps(FLASymbol symbol, TexturesLibrary texturesLibrary)
        {
            foreach (FLALayer layer in symbol.timeline.layers)
            {
                foreach (FLAFrame fr in layer.frames)
                {
                    initializeElementBitmaps(fr.elements, texturesLibrary);
                }
            }
        }

        private void initializeElementBitmaps(List<FLAElement> elements, TexturesLibrary texturesLibrary)
        {
            for (int i = 0; i < elements.Count; i++)
            {
               // A group is handled by recursing into its members and then skipped, since it is
               // neither a symbol instance nor a bitmap instance.
               if (elements[i] is FLAElementGroup)
                {
                    initializeElementBitmaps(((FLAElementGroup)elements[i]).members, texturesLibrary);
                    continue;
                }

                FLASymbolInstance symbolInstance = elements[i] as FLASymbolInstance;
                FLABitmapInstance bitmapInstance = elements[i] as FLABitmapInstance;

                if (symbolInstance != null)
                {
                    FLASymbol symbol = null;
                    switch (symbolInstance.symbolType)
                    {
                        case FLASymbolInstance.ESymbolType.GRAPHIC:
                            // The indexer throws KeyNotFoundException if no symbol has this
                            // libraryItemName as its href.
                            symbol = symbolsDictionary[symbolInstance.libraryItemName];
                            foreach (FLALayer layer in symbol.timeline.layers)
                            {
                                registerTexturesFromLayer(layer, texturesLibrary);
                            }
                            break;
                        // MOVIE instances are not walked, and UNKNOWN matches no case, so neither
                        // adds textures here.
                        case FLASymbolInstance.ESymbolType.MOVIE:
                            break;
                    }
                }

                if (bitmapInstance != null)
                {
                    registerBitmap(bitmapInstance.libraryItemName, texturesLibrary);
                }
            }
        }

        private void registerBitmap(string bitmapName, TexturesLibrary texturesLibrary)
        {
            // Each name is loaded at most once, so a bitmap used on many frames causes only one
            // library lookup.
            if (!bitmaps.ContainsKey(bitmapName))
            {
                Texture2D texture = texturesLibrary.get(bitmapName);
                if (texture == null)
                {
                    Debug.LogWarning("cannot load texture: " + bitmapName);
                }
                // A missing texture is still stored, as null, so it is warned about only once and
                // later lookups by that name find null.
                bitmaps.Add(bitmapName, texture);
            }
        }


    }
}
