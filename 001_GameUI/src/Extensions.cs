/*
 * Static extension helpers used across the game UI. They convert between colors and hex strings,
 * and between vectors or transforms and space-separated text. They also search and edit GameObject
 * hierarchies, load assets from bundles, transform strings and format numbers for display. Parsers
 * and writers come in pairs: ToPreciseString writes what ToVector3 reads, and toTransformString
 * writes what the toTransform overloads read when the flags match. All methods are stateless; the
 * only shared value is the SCORE_WEIGHT_DIV divisor used by formatWeight.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using System.Globalization;
using System.Text;

public static partial class Extensions
{
    /// <summary>
    /// Divisor that turns a raw score weight into its displayed unit; formatWeight turns 2500 into
    /// "2.50".
    /// </summary>
    public const int SCORE_WEIGHT_DIV = 1000;
    public static float Sqr(this float v) { return v * v; }

    /// <summary>
    /// Goes through HexToColor32, so the result always has alpha 1 and any alpha digits in the
    /// string are ignored.
    /// </summary>
    public static Color HexToColor(this string hex) { return hex.HexToColor32(); }
    /// <summary>
    /// Needs at least six hex digits with no leading '#'. Only the first six are read, as RRGGBB:
    /// "ff8000" gives (255,128,0,255). A shorter string or a non-hex pair throws from Substring or
    /// byte.Parse.
    /// </summary>
    public static Color32 HexToColor32(this string hex)
    {
        byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
        byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
        byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
        return new Color32(r, g, b, 255);
    }
    public static string ToHex(this Color color)
    {
        // Scales each 0..1 channel to 0..255 and clamps, so an HDR value of 1.2 still becomes ff.
        // Alpha is left out, giving six digits.
        byte r = (byte)Mathf.Clamp(Mathf.RoundToInt(color.r * 255f), 0, 255);
        byte g = (byte)Mathf.Clamp(Mathf.RoundToInt(color.g * 255f), 0, 255);
        byte b = (byte)Mathf.Clamp(Mathf.RoundToInt(color.b * 255f), 0, 255);
        return r.ToString("x2") + g.ToString("x2") + b.ToString("x2");
    }
    /// <summary>
    /// Unlike the Color overload, this writes eight digits including alpha, but HexToColor32 reads
    /// back only the first six.
    /// </summary>
    public static string ToHex(this Color32 color) { return color.r.ToString("x2") + color.g.ToString("x2") + color.b.ToString("x2") + color.a.ToString("x2"); }
    /// <summary>
    /// Alpha is not checked here or in IsWhite.
    /// </summary>
    public static bool IsBlack(this Color32 color) { return color.r == 0 && color.g == 0 && color.b == 0; }
    public static bool IsWhite(this Color32 color) { return color.r == 255 && color.g == 255 && color.b == 255; }
    /// <summary>
    /// Keeps the hue and forces saturation to 0.7 and value to 0.73 before returning the color.
    /// </summary>
    public static SimpleGraphics.ColorHSV smooth(this SimpleGraphics.ColorHSV color)
    { color.s = 0.7f; color.v = 0.73f; return color; }

    /// <summary>
    /// Horizontal length on the XZ plane with height ignored: (3,10,4) gives 25 here and 5 from
    /// Magnitude2D.
    /// </summary>
    public static float SqrMagnitude2D(this Vector3 v)
    {
        return v.x * v.x + v.z * v.z;
    }
    public static float Magnitude2D(this Vector3 v)
    {
        return Mathf.Sqrt(v.x * v.x + v.z * v.z);
    }

    /// <summary>
    /// Rounds the fraction to a whole percent: 0.456 gives "46%". With clamp, 1.3 gives "100%"
    /// instead of "130%".
    /// </summary>
    public static string ToPercentString(this float v, bool clamp = false)
    {
        float val = Mathf.Round(v * 100);
        return (clamp ? Mathf.Clamp(val, 0, 100) : val) + "%";
    }
    /// <summary>
    /// Same depth-first search as FindInChildren, but with inactive objects allowed; a miss throws
    /// instead of returning null.
    /// </summary>
    public static GameObject FindInChildrenCheck(this GameObject go, string name)
    {
        var result = FindInChildren(go, name);
        if (result == null)
        {
            throw new GameObjectMissingException("Cannot find GameObject " + name + " within " + go.name);
        }
        return result;
    }

    public static GameObject FindInChildren(this GameObject go, string name, bool onlyActive = false)
    {
        var result = FindInChildren(go.transform, name, onlyActive);
        return result != null ? result.gameObject : null;
    }
    /// <summary>
    /// Depth-first, pre-order search that includes t itself, so a node named like the root returns
    /// the root. With onlyActive, only the found node's own activeSelf is tested, not its parents'.
    /// The root match is returned without that test. If a child subtree's first match is inactive,
    /// the search moves on to the next sibling.
    /// </summary>
    public static Transform FindInChildren(this Transform t, string name, bool onlyActive = false)
    {
        if (t.name == name)
            return t;
        foreach (Transform child in t)
        {
            var result = FindInChildren(child, name, onlyActive);
            if (result != null)
            {
                if (!onlyActive || result.gameObject.activeSelf)
                    return result;
            }
        }
        return null;
    }

    public static GameObject findInChildrenTag(this GameObject go, string tagName)
    {
        var result = findInChildrenTag(go.transform, tagName);
        return result != null ? result.gameObject : null;
    }
    /// <summary>
    /// Pre-order search by tag that includes t itself and returns the first match; CompareTag is
    /// used rather than comparing tag strings.
    /// </summary>
    public static Transform findInChildrenTag(this Transform t, string tagName)
    {
        if (t.CompareTag(tagName))
            return t;
        foreach (Transform child in t)
        {
            var result = findInChildrenTag(child, tagName);
            if (result != null)
                return result;
        }
        return null;
    }
    /// <summary>
    /// Resets the local transform to identity: zero position, no rotation, unit scale.
    /// </summary>
    public static void clear(this Transform t)
    {
        t.transform.localPosition = Vector3.zero;
        t.transform.localRotation = Quaternion.identity;
        t.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Copies the children into a list first because detaching while enumerating the Transform
    /// would skip entries. DetachChildren runs before the destroys so the parent reports no
    /// children right away.
    /// </summary>
    public static void destroyImmediateChildren(this Transform t)
    {
        List<Transform> children = new List<Transform>();
        foreach (Transform child in t)
        {
            children.Add(child);
        }
        t.DetachChildren();
        foreach (Transform child in children)
        {
            UnityEngine.Object.DestroyImmediate(child.gameObject);
        }
    }

    /// <summary>
    /// Counts as persistent if the object is registered with ImmortalGameObjects (as
    /// ImmortalBehaviour does) or sits on the UI physics layer.
    /// </summary>
    public static bool isPersistent(this GameObject go)
    {
        return ImmortalGameObjects.Get.check(go) || go.layer == PhysicsUtils.layerUI;
    }

    /// <summary>
    /// Zero-based: i counts down once per child until it reaches 0. Returns null if t has i or
    /// fewer children.
    /// </summary>
    public static Transform NthChild(this Transform t, uint i)
    {
        foreach (Transform child in t)
        {
            if (i == 0)
                return child;
            --i;
        }
        return null;
    }
    /// <summary>
    /// The bundle's asset of that name and type; a missing one is warned of unless nullWhenMissing.
    /// </summary>
    public static T Load<T>(this AssetBundle assetBundle, string path, bool nullWhenMissing = false) where T : UnityEngine.Object
    {
        // Loads by name and type; the 'as' cast gives null when the asset is missing.
        T asset = assetBundle.LoadAsset(path, typeof(T)) as T;
        if (asset == null && !nullWhenMissing)
        {
            Log.Warning("Asset bundle " + assetBundle.name + " has no " + typeof(T).Name + " " + path);
        }
        return asset;
    }
    public static GameObject LoadGameObject(this AssetBundle assetBundle, string path, bool nullWhenMissing = false)
    {
        return Load<GameObject>(assetBundle, path, nullWhenMissing);
    }
    public static Texture2D LoadTexture2D(this AssetBundle assetBundle, string path, bool nullWhenMissing = false)
    {
        return Load<Texture2D>(assetBundle, path, nullWhenMissing);
    }

    /// <summary>
    /// Relies on doesStringStartWith, so a null or empty s or prefix leaves s unchanged.
    /// </summary>
    static public string PrefixRemove(this string s, string prefix)
    {
        if (doesStringStartWith(s, prefix))
            return s.Substring(prefix.Length);
        return s;
    }
    static public string SuffixRemove(this string s, string suffix)
    {
        if (doesStringEndWith(s, suffix))
            return s.Substring(0, s.Length - suffix.Length);
        return s;
    }
    /// <summary>
    /// Compares char by char, exact and case-sensitive. A null or empty string or suffix counts as
    /// no match, as does a suffix longer than s.
    /// </summary>
    public static bool doesStringEndWith(string s, string suffix)
    {
        if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(suffix))
            return false;

        int suffixCnt = suffix.Length;
        int sCnt = s.Length;

        if (suffixCnt > sCnt)
            return false;

        for (int i = 0; i < suffixCnt; ++i)
        {
            // Aligns the suffix with the tail of s: with s of length 8 and suffix of length 3,
            // s[5..7] is compared with suffix[0..2].
            if (s[sCnt - suffixCnt + i] != suffix[i])
                return false;
        }
        return true;
    }
    public static bool doesStringStartWith(string s, string prefix)
    {
        if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(prefix))
            return false;
        int prefixCnt = prefix.Length;
        int sCnt = s.Length;
        if (prefixCnt > sCnt)
            return false;
        for (int i = 0; i < prefixCnt; ++i)
        {
            if (s[i] != prefix[i])
                return false;
        }
        return true;
    }

    /// <summary>
    /// Cuts at the last ".unity3d" wherever it occurs, so "trees.unity3d" gives "trees" and
    /// "a.unity3d.bak" gives "a".
    /// </summary>
    static public string BundleSuffixRemove(this string s)
    {
        if (!string.IsNullOrEmpty(s))
        {
            int i;
            if ((i = s.LastIndexOf(".unity3d")) != -1)
                return s.Substring(0, i);
        }
        return s;
    }

    public static bool matchesWildcard(this string s, string mask)
    {
        // Escapes the mask, then turns the escaped '*' into ".*" (any run, including empty) and
        // '?' into "." (one character). The ^ and $ anchors force a whole-string match: "tree_*"
        // matches "tree_oak" but not "big_tree_oak".
        var regex = new Regex("^" + Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".") + "$");
        return regex.IsMatch(s);
    }

    public static int TargetStateHash(this Animator animator, int layer)
    {
        // While a transition runs on that layer, returns the destination state's tag hash rather
        // than the state being left.
        return animator.IsInTransition(layer) ? animator.GetNextAnimatorStateInfo(layer).tagHash : animator.GetCurrentAnimatorStateInfo(layer).tagHash;
    }

    public static string ToPreciseString(this Vector3 v)
    {
        string output = string.Empty;
        // Writes each component with the float's default ToString and a space, then trims the
        // trailing space; ToVector3 reads this back.
        for (int i = 0; i < 3; ++i)
            output += v[i] + " ";

        return output.TrimEnd();
    }
    public static Vector3 ToVector3(this string s)
    {
        // Needs exactly three space-separated tokens; repeated spaces are dropped. Any other count
        // throws, and float.Parse throws on a bad token.
        var tokens = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (tokens.Length == 3)
        {
            var value = new Vector3();
            for (int i = 0; i < 3; ++i)
            {
                value[i] += float.Parse(tokens[i]);
            }
            return value;
        }
        throw new Exception("Invalid Vector3 string");
    }
    public static string ToPreciseString(this Bounds b)
    {
        return "Min: (" + b.min.ToPreciseString() + ") Max: (" + b.max.ToPreciseString() + ")";
    }

    public static int width(this SimpleGraphics.IconData iconData)
    {
        return iconData.m_texture.width;
    }

    public static int height(this SimpleGraphics.IconData iconData)
    {
        return iconData.m_texture.height;
    }

    /// <summary>
    /// A longer text keeps maxCharsWithoutDot-1 characters plus "...": "abcdefgh" with 5 gives
    /// "abcd...". Text at or under the limit is returned unchanged.
    /// </summary>
    public static string CutDown(this string text, int maxCharsWithoutDot)
    {
        if (text.Length > maxCharsWithoutDot)
            return text.Substring(0, maxCharsWithoutDot - 1) + "...";

        return text;
    }

    public static string formatWeight(this float weight, string format = "0.00")
    {
        return (weight / SCORE_WEIGHT_DIV).ToString(format);
    }

    public static string formatPts(this float pts, string format = "0.00")
    {
        return pts.ToString(format);
    }

    public static string formatDistance(this float distance, string format = "0.00")
    {
        return distance.ToString(format);
    }

    public static string formatDistanceFactor(this float distanceFactor, string format = "0.00")
    {
        return distanceFactor.ToString(format);
    }

    /// <summary>
    /// The "0." format shows no fractional digits, so 12.6 appears as "13".
    /// </summary>
    public static string formatDamage(this float damage, string format = "0.")
    {
        return damage.ToString(format);
    }

    public static string formatDamageFactor(this float damageFactor, string format = "0.00")
    {
        return damageFactor.ToString(format);
    }

    /// <summary>
    /// Only Albino and Melanistic get their own server color; every other texture maps to NORMAL.
    /// </summary>
    public static ClientConnection.EnumTypes.AnimalColor ToColor(this Animals.AnimalTexture textureType)
    {
        switch (textureType)
        {
            case Animals.AnimalTexture.Albino:
                return ClientConnection.EnumTypes.AnimalColor.ALBINO;
            case Animals.AnimalTexture.Melanistic:
                return ClientConnection.EnumTypes.AnimalColor.MELANISTIC;
            default: return ClientConnection.EnumTypes.AnimalColor.NORMAL;
        }
    }

    /// <summary>
    /// Reads six tokens: position x y z, then rotation x y z as written by toTransformString with
    /// no flags. On a bad token it logs and returns false, and position may already be partly
    /// filled.
    /// </summary>
    public static bool toTransform(this string s, out Vector3 position, out Vector3 rotation)
    {
        position = new Vector3();
        rotation = new Vector3();
        var tokens = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (tokens.Length == 6)
        {
            try
            {
                for (int i = 0; i < 3; ++i)
                {
                    float value;
                    if (float.TryParse(tokens[i], out value))
                    {
                        position[i] = value;
                    }
                    else
                    {
                        Log.Warning("Invalid position+rotation string, not a valid float format");
                        return false;
                    }
                }
                for (int i = 0; i < 3; ++i)
                {
                    float value;
                    if (float.TryParse(tokens[i + 3], out value))
                    {
                        rotation[i] = value;
                    }
                    else
                    {
                        Log.Warning("Invalid position+rotation string, not a valid float format");
                        return false;
                    }
                }
                return true;
            }
            catch (OverflowException)
            {
                Log.Warning("Invalid position+rotation string, not a in Single range");
            }
        }
        else
            Log.Warning("Invalid position+rotation string, not 6 components");

        return false;
    }

    /// <summary>
    /// Reads ten tokens: position (3), quaternion in x y z w indexer order (4) and scale (3), as
    /// written by toTransformString with both flags on. On a parse failure it logs and returns
    /// false, and the outputs may be partly filled.
    /// </summary>
    public static bool toTransform(this string s, out Vector3 position, out Quaternion rotation, out Vector3 scale)
    {
        position = new Vector3();
        rotation = new Quaternion();
        scale = new Vector3();

        var tokens = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (tokens.Length == 10)
        {
            try
            {
                for (int i = 0; i < 3; ++i)
                {
                    position[i] += float.Parse(tokens[i]);
                }

                for (int i = 0; i < 4; ++i)
                {
                    rotation[i] = float.Parse(tokens[i + 3]);
                }

                for (int i = 0; i < 3; ++i)
                {
                    scale[i] = float.Parse(tokens[i + 3 + 4]);
                }
                return true;
            }
            catch (FormatException)
            {
                Log.Warning("Invalid transform string, not a valid float format");
            }
            catch (OverflowException)
            {
                Log.Warning("Invalid transform string, not a in Single range");
            }
        }
        else
            Log.Warning("Invalid transform string, not 10 components");

        return false;
    }

    public static string toTransformString(this Transform transform, bool rotationAsQuaternion = false, bool scale = false)
    {
        return toTransformString(transform.localPosition, transform.localRotation, transform.localScale, rotationAsQuaternion, scale);
    }

    /// <summary>
    /// Every value is rounded to two decimals. The token count is 6 by default, 7 with quaternion
    /// only, 9 with scale only and 10 with both. Euler angles come from Unity in the 0..360 range.
    /// </summary>
    public static string toTransformString(Vector3 localPosition, Quaternion localRotation, Vector3 localScale, bool rotationAsQuaternion = false, bool scale = false)
    {
        var output = string.Empty;
        for (int i = 0; i < 3; ++i)
            output += localPosition[i].ToString("0.00") + " ";

        if (rotationAsQuaternion)
        {
            for (int i = 0; i < 4; ++i)
                output += localRotation[i].ToString("0.00") + " ";
        }
        else
        {
            for (int i = 0; i < 3; ++i)
                output += localRotation.eulerAngles[i].ToString("0.00") + " ";
        }

        if (scale)
        {
            for (int i = 0; i < 3; ++i)
                output += localScale[i].ToString("0.00") + " ";
        }

        return output.Trim();
    }


    /// <summary>
    /// Returns a new list that keeps the first occurrence of each item in order and leaves the
    /// input alone. Equality comes from List.Contains, and each item scans the kept list, so cost
    /// grows with the square of the length.
    /// </summary>
    public static List<T> removeDuplicates<T>(this List<T> list)
    {
        var listWithoutDuplicates = new List<T>();
        foreach (var item in list)
        {
            if (listWithoutDuplicates.Contains(item))
                continue;

            listWithoutDuplicates.Add(item);
        }
        return listWithoutDuplicates;
    }

    /// <summary>
    /// Maps each AI mode to its hyphenated XML name. A value outside this table throws rather than
    /// falling back.
    /// </summary>
    public static string toXml(this ClientConnection.EnumTypes.AnimalAI ai)
    {
        switch (ai)
        {
            case ClientConnection.EnumTypes.AnimalAI.WILD: return "wild";
            case ClientConnection.EnumTypes.AnimalAI.WALK_AND_WILD: return "walk-and-wild";
            case ClientConnection.EnumTypes.AnimalAI.WILD_AND_TERRIFIED: return "wild-terrified";
            case ClientConnection.EnumTypes.AnimalAI.WALK_AND_WILD_TERRIFIED: return "walk-and-wild-terrified";
            case ClientConnection.EnumTypes.AnimalAI.STAY: return "stay";
            case ClientConnection.EnumTypes.AnimalAI.MOVING_AND_RESPAWN: return "moving-and-respawn";
            case ClientConnection.EnumTypes.AnimalAI.RUN: return "run";
            case ClientConnection.EnumTypes.AnimalAI.WALK: return "walk";
            case ClientConnection.EnumTypes.AnimalAI.FLYING: return "flying";
            case ClientConnection.EnumTypes.AnimalAI.FLYING_START: return "flying-start";
            case ClientConnection.EnumTypes.AnimalAI.RUN_TERRIFIED: return "run-terrified";
            case ClientConnection.EnumTypes.AnimalAI.RUN_DIRECTION: return "run-direction";
            case ClientConnection.EnumTypes.AnimalAI.LOOP_BUSH_TO_BUSH_TERRIFIED: return "loop-bush-to-bush-terrified";
            case ClientConnection.EnumTypes.AnimalAI.HIDE_TO_HIDE_TERRIFIED: return "hide-to-hide-terrified";
            case ClientConnection.EnumTypes.AnimalAI.WILD_TO_HIDE_TERRIFIED: return "wild-to-hide-terrified";
            case ClientConnection.EnumTypes.AnimalAI.SWIMMER_FEARFUL: return "swimmer-fearful";
            case ClientConnection.EnumTypes.AnimalAI.RUN_TO_HIDE: return "run-to-hide";
            case ClientConnection.EnumTypes.AnimalAI.FLY_BY_SPLINE: return "fly-by-spline";
            default: throw new Exception("Invalid animal ai for toXml: " + ai);
        }
    }

    public static string toXmlSetting(this ClientConnection.EnumTypes.AnimalAI ai)
    {
        // Turns the hyphenated XML name into PascalCase: WALK_AND_WILD gives "walk-and-wild", then
        // "WalkAndWild".
        return ai.toXml().toCamelCase('-');
        
    }

    /// <summary>
    /// The first character is uppercased. Each separator is dropped and the character after it is
    /// uppercased, skipping ahead by one. A trailing separator has no next character, so it is
    /// kept. Null or empty input gives "".
    /// </summary>
    public static string toCamelCase(this string value, char separator)
    {
        var output = string.Empty;
        if (!string.IsNullOrEmpty(value))
        {
            output += char.ToUpper(value[0]);
            for (int i = 1; i < value.Length; ++i)
            {
                var character = value[i];
                if(character == separator && (i + 1) < value.Length)
                {
                    output += char.ToUpper(value[i + 1]);
                    ++i;
                }
                else
                {
                    output += character;
                }
            }
        }

        return output;
    }

    /// <summary>
    /// Uppercases the first character and lowercases the rest: "hELLO" gives "Hello". Null or empty
    /// gives "".
    /// </summary>
    public static string capitalize(this string s)
    {
        var output = string.Empty;
        if(!string.IsNullOrEmpty(s))
        {
            output += char.ToUpper(s[0]);
            for(int i = 1; i < s.Length; ++i)
            {
                output += char.ToLower(s[i]);
            }
        }

        return output;
    }

    public static void setLayerRecursively(this GameObject go, int layer)
    {
        go.layer = layer;
        foreach (Transform child in go.transform)
        {
            setLayerRecursively(child.gameObject, layer);
        }
    }

    /// <summary>
    /// Merges the world bounds of enabled TrackedRenderer components under go.
    /// GetComponentsInChildren skips inactive objects by default. Returns null, not an empty
    /// Bounds, when none qualify.
    /// </summary>
    public static Bounds? renderersBounds(this GameObject go)
    {
        Bounds? bounds = new Bounds?();
        TrackedRenderer[] renderers = go.GetComponentsInChildren<TrackedRenderer>();
        foreach (var renderer in renderers)
        {
            if (renderer.enabled)
            {
                if (bounds != null)
                {
                    // Bounds is a struct, so Encapsulate runs on a local copy that is then stored
                    // back into the nullable.
                    var b = bounds.Value;
                    b.Encapsulate(renderer.bounds);
                    bounds = b;
                }
                else
                {
                    bounds = renderer.bounds;
                }
            }
        }

        return bounds;
    }

    /// <summary>
    /// Walks parent links to the top of the hierarchy; an object with no parent returns itself.
    /// </summary>
    public static GameObject root(this GameObject go)
    {
        var root = go;
        while (root.transform.parent != null)
            root = root.transform.parent.gameObject;

        return root;
    }

    public static void setBlendShape(this SkinnedMeshRenderer mesh, Model.BlendShape blendShape, string ownerXmlid, bool optional = false)
    {
        // GetBlendShapeIndex returns -1 for an unknown name. The shape is then skipped, and a
        // warning naming the owner is logged only when optional is false.
        int idx = mesh.sharedMesh.GetBlendShapeIndex(blendShape.id);

        if (idx == -1)
        {
            if (!optional)
                Log.Warning("Blend shape " + blendShape.id + " not existing on mesh " + mesh + (string.IsNullOrEmpty(ownerXmlid) ? string.Empty : ", owner xmlid: " + ownerXmlid));

            return;
        }

        mesh.SetBlendShapeWeight(idx, blendShape.weight);
    }

    public static void setBlendShape(this SkinnedMeshRenderer mesh, string blendShapeId, float blendShapeWeight, string ownerXmlid, bool optional = false)
    {
        mesh.setBlendShape(new Model.BlendShape() { id = blendShapeId, weight = blendShapeWeight }, ownerXmlid, optional);
    }

    public static void drawGizmoIndicator(this Transform transform, Color? objectColor = null, float size = 0.5f)
    {
        Gizmos.color = objectColor != null ? objectColor.Value : Color.white;
        Gizmos.DrawWireSphere(transform.position, size);

        Gizmos.color = Color.yellow;
        Gizmos.DrawLine(transform.position, transform.position + transform.forward * 6);
    }

    /// <summary>
    /// A tagged object is switched and its subtree is not visited, so tagged descendants under it
    /// keep their state.
    /// </summary>
    public static void setActiveByTag(this GameObject gameObject, string tag, bool activate)
    {
        if (gameObject.CompareTag(tag))
        {
            gameObject.SetActive(activate);
            return;
        }

        foreach (Transform child in gameObject.transform)
        {
            setActiveByTag(child.gameObject, tag, activate);
        }
    }

    public static MinMax[] colliderRanges(this GameObject go)
    {
        if (go.GetComponent<Collider>() == null)
        {
            throw new Exception("Game object " + go.name + " is missing a collider, cannot calculate ranges");
        }

        Collider collider = go.GetComponent<Collider>();
        // Per-axis world-space extents of the collider's bounding box, in x, y, z order.
        MinMax[] ranges = new MinMax[3];
        for (int axis = 0; axis < 3; ++axis)
        {
            ranges[axis] = new MinMax()
            {
                Min = collider.bounds.min[axis],
                Max = collider.bounds.max[axis],
            };
        }
        return ranges;
    }

    public static string enumToTranslationId(this Enum e)
    {
        // Lowercases the enum name and turns underscores into dots: WALK_AND_WILD gives
        // "walk.and.wild".
        return e.ToString().ToLower().Replace('_', '.');
    }

    public static ClientConnection.EnumTypes.PlayerGender fromString(this ClientConnection.EnumTypes.PlayerGender gender, string v)
    {
        // Case-insensitive. "male"/"m" and "female"/"f" are recognised and anything else is OTHER;
        // a null v throws on ToLower.
        switch(v.ToLower())
        {
            case "male":
            case "m":
                return ClientConnection.EnumTypes.PlayerGender.MALE;

            case "female":
            case "f":
                return ClientConnection.EnumTypes.PlayerGender.FEMALE;

            default: return ClientConnection.EnumTypes.PlayerGender.OTHER;
        }
    }

    public static GameObject getMainAsset(this AssetBundle bundle)
    {
        // Tries fixed asset names in order and returns the first found as a GameObject, or null
        // when none of the four exist.
        var mainAsset = bundle.LoadAsset("prefab.prefab") as GameObject;
        if (mainAsset != null) return mainAsset;   

        mainAsset = bundle.LoadAsset("a1.fbx") as GameObject;
        if (mainAsset != null) return mainAsset;

        mainAsset = bundle.LoadAsset("a2.fbx") as GameObject;
        if (mainAsset != null) return mainAsset;

        mainAsset = bundle.LoadAsset("a3.fbx") as GameObject;
        if (mainAsset != null) return mainAsset;

        return null;
    }

    public static string GetAllAssetNamesAsOneString(this AssetBundle bundle)
    {
        // One line per asset name, each prefixed " > ". A null bundle gives an empty string.
        var builder = new StringBuilder();
        if (bundle != null)
        {
            foreach (var assetName in bundle.GetAllAssetNames())
            {
                builder.AppendLine(" > " + assetName);
            }
        }
        return builder.ToString();
    }

    public static int getWeekNumber(this System.DateTime dt)
    {
        // Week numbers where weeks start on Monday and week 1 holds January 1.
        System.DayOfWeek day = new System.DateTime(dt.Year, 1, 1).DayOfWeek;
        // Turns the day index (Sunday 0) into a Monday-based offset of Jan 1: Monday gives 0 and
        // Sunday gives 6.
        int start = ((int)day + 6) % 7;
        // If Jan 1 is a Sunday, start is 6: Jan 1 gives (6+0)/7+1 = 1, and Monday Jan 2 gives
        // (6+1)/7+1 = 2.
        return ((start + dt.DayOfYear - 1) / 7) + 1;
    }
}
