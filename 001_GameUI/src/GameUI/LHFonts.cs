/*
 * Holds a table of numbered label styles, each a font name, a text color and an optional shadow,
 * and copies one onto a UGUI_Label on request. The table is built once, on the first read of
 * definitions, and kept for the rest of the run. Callers pass either a raw key or a value of one
 * of the enums below, which applyDefinition converts to its integer key. Font size is never set
 * here, so labels keep their own size.
 */
using System.Collections.Generic;
using UGUI;
using UnityEngine;
namespace GameUI
{
    public static class LHFonts
    {
        /// <summary>
        /// One style entry; shadowColor and shadowOffset only take effect when showShadow is true.
        /// </summary>
        public class FontDefinition
        {
            public string fontName;
            public Color textColor;
            public Color shadowColor;
            public bool showShadow;
            public Vector2 shadowOffset;
        }

        /// <summary>
        /// Cache behind definitions; it stays null until the first read.
        /// </summary>
        private static Dictionary<int, FontDefinition> m_definitions;
        public static Dictionary<int, FontDefinition> definitions
        {
            // The first read fills the cache and every later read returns the same dictionary, so
            // entries changed through this getter are seen by all later applyDefinition calls.
            get
            {
                if (m_definitions == null)
                    m_definitions = buildDefinitions();
                return m_definitions;
            }
        }

        /// <summary>
        /// Builds the table keyed 1 to 29. Dictionary.Add throws ArgumentException on a repeated
        /// key, so each new entry needs an unused number. Only keys 1, 2, 4, 22, 25 and 27 turn the
        /// shadow on; for all the others the shadow color and offset are carried but never applied.
        /// </summary>
        private static Dictionary<int, FontDefinition> buildDefinitions()
        {
            Dictionary<int, FontDefinition> tmp_d = new Dictionary<int, FontDefinition>();
            // Keys 1 and 27 share the same shadow color and a shadow offset of (0, 2), the only
            // positive y offsets in the table.
            tmp_d.Add(1, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0x21, 0x0f, 0x01, 0xff), showShadow = true, shadowColor = new Color32(0xe1, 0xc6, 0x17, 0xff), shadowOffset = new Vector2(0f, 2f) });

            // Key 2 is the only entry with a shadow offset of (0, -1).
            tmp_d.Add(2, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0xff, 0xff, 0xff, 0xff), showShadow = true, shadowColor = new Color32(0x0a, 0x24, 0x09, 0xff), shadowOffset = new Vector2(0f, -1f) });

            tmp_d.Add(3, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0xe0, 0xf3, 0x0c, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            tmp_d.Add(4, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0x99, 0x99, 0x99, 0xff), showShadow = true, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            tmp_d.Add(5, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0xe9, 0xe7, 0x19, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            // Key 6 is the style that the most enum names below point at: FontType.ePixel,
            // FONT_ID_DEFAULT_BOLD, all three LHFont_Dimensions names and
            // TARGET_LIST_CIRCULARPRO_CB_22W.
            tmp_d.Add(6, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0xff, 0xff, 0xff, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            tmp_d.Add(7, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0xa5, 0xa5, 0xa5, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            tmp_d.Add(8, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0x00, 0x00, 0x00, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            // the north & grids home menu buttons
            tmp_d.Add(9, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0x79, 0xb0, 0x14, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            // the "please disable..." text
            tmp_d.Add(10, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0xff, 0x20, 0x14, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            // the "by initial chatbox" text
            tmp_d.Add(11, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0xff, 0xa7, 0x00, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            // the woops pop up message
            tmp_d.Add(12, new FontDefinition() { fontName = "arial", textColor = new Color32(0xff, 0xa7, 0x00, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            // the error messages
            tmp_d.Add(13, new FontDefinition() { fontName = "arial", textColor = new Color32(0xff, 0xff, 0xff, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            // login textbox placeholder text
            tmp_d.Add(14, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0x8a, 0x8a, 0x8a, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            // player avatar login page
            tmp_d.Add(15, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0xff, 0xa7, 0x01, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            // the play windows text    //// NO TRACTION
            // make sure text and numberstext are in this font because theyre medium size
            tmp_d.Add(16, new FontDefinition() { fontName = "arial", textColor = new Color32(0xff, 0xa7, 0x01, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, 0f) });

            // the play windows number values    // NO TRACTION 
            tmp_d.Add(17, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0xd6, 0x51, 0x00, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, 0f) });

            // the play windows number values
            tmp_d.Add(18, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0x1e, 0x1e, 0x1e, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, 0f) });

            // the play windows number values
            tmp_d.Add(19, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0x71, 0x71, 0x71, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            // the play windows text    //// NO TRACTION
            tmp_d.Add(20, new FontDefinition() { fontName = "arial", textColor = new Color32(0x79, 0xb0, 0x14, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, 0f) });

            // when they are at 0 ie game over
            tmp_d.Add(21, new FontDefinition() { fontName = "arial", textColor = new Color32(0xff, 0x20, 0x14, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, 0f) });

            // Key 22 matches key 11 in font and text color but turns the shadow on.
            tmp_d.Add(22, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0xff, 0xa7, 0x00, 0xff), showShadow = true, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            // for tutorial
            tmp_d.Add(23, new FontDefinition() { fontName = "arialb", textColor = new Color32(0x69, 0x5e, 0x56, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });
            // Key 24 is also reached through eDefinitionFontID.FONT_ID_SMALL and
            // ID.LOCATION_STORE_REGION_DESCRIPTION.
            tmp_d.Add(24, new FontDefinition() { fontName = "arial", textColor = new Color32(0xbc, 0xb1, 0x9c, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, 0f) });

            tmp_d.Add(25, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0x34, 0x97, 0xad, 0xff), showShadow = true, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });

            tmp_d.Add(26, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0xbe, 0x24, 0x1c, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, 0f) });
            tmp_d.Add(27, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0x91, 0x5f, 0x0c, 0xff), showShadow = true, shadowColor = new Color32(0xe1, 0xc6, 0x17, 0xff), shadowOffset = new Vector2(0f, 2f) });
            tmp_d.Add(28, new FontDefinition() { fontName = "arial", textColor = new Color32(0x8a, 0x8a, 0x8a, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });
            tmp_d.Add(29, new FontDefinition() { fontName = "bebasneue", textColor = new Color32(0x0e, 0x26, 0x01, 0xff), showShadow = false, shadowColor = new Color32(0x00, 0x00, 0x00, 0xff), shadowOffset = new Vector2(0f, -2f) });
            // The getter stores this result, so the table is built only while the cache is null.
            return tmp_d;
        }

        // Named styles: each name stands for the numbered style above whose look it names.
        public enum FontType { ePixel = 6 }
        /// <summary>
        /// Each enum value is a dictionary key, and every value in these enums lies between 1 and
        /// 29, so none of them falls through to the missing-key case; several names across the
        /// enums share one key.
        /// </summary>
        public enum eDefinitionFontID { FONT_ID_TITLE = 1, FONT_ID_HEADER = 2, FONT_ID_RANK_NAME = 5, FONT_ID_DEFAULT_BOLD = 6, FONT_ID_SMALL = 24 }
        /// <summary>
        /// All three members have the value 6, so they compare equal and apply the same style; the
        /// names do not change the font size.
        /// </summary>
        public enum LHFont_Dimensions { FontSize_18 = 6, FontSize_24 = 6, FontSize_30 = 6 }
        /// <summary>
        /// Members map to keys 5, 6, 10 and 24.
        /// </summary>
        public enum ID { TARGET_LIST_CIRCULARPRO_CB_22Y = 5, TARGET_LIST_CIRCULARPRO_CB_22W = 6, LOCATION_STORE_REGION_LOCKED_INFO = 10, LOCATION_STORE_REGION_DESCRIPTION = 24 }
        public enum E_ID { ACHIEVEMENTS_ACCOMPLISHED_HEADER = 1 }
        public enum EFont { eTitle = 1 }
        /// <summary>
        /// Keys 2 and 4 both have the shadow on, so switching a tab between them rewrites the
        /// shadow color and offset each time.
        /// </summary>
        public enum EDefinition { eRANKING_MAIN_TAB = 2, eRANKING_MAIN_TAB_DESELECT = 4 }
        public enum Definition { BIG_TEXT_NEW = 1, REGULAR_TEXT_ORANJ = 11, REGULAR_TEXT_MIDDLE = 18 }

        /// <summary>
        /// Applies the numbered style a named style stands for.
        /// </summary>
        public static void applyDefinition(UGUI_Label label, System.Enum definition)
        {
            // Convert.ToInt32 reads the enum's underlying value, so Definition.REGULAR_TEXT_MIDDLE
            // becomes 18. Any enum type is accepted, not only these, and a value outside the int
            // range throws OverflowException.
            applyDefinition(label, System.Convert.ToInt32(definition));
        }

        public static void applyDefinition(UGUI_Label label, int index)
        {
            FontDefinition fontDefinition;
            // Unknown keys, including 0 and negatives, fall through and leave the label as it was.
            if (definitions.TryGetValue(index, out fontDefinition))
            {
                label.font_name = fontDefinition.fontName;
                label.content_color = fontDefinition.textColor;
                // show_text_shadow is always written, so applying a shadowless style switches off
                // a shadow left by an earlier style.
                label.show_text_shadow = fontDefinition.showShadow;
                // Shadow color and offset are copied only when the shadow is on; otherwise the
                // label keeps its previous values.
                if (fontDefinition.showShadow)
                {
                    label.shadow_color = fontDefinition.shadowColor;
                    label.shadow_offset = fontDefinition.shadowOffset;
                }
            }
        }
    }
}
