// The engine's stand-in: cameras, canvases, renderers, fonts, lights: they hold their values and draw nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Rendering;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }

	public class Camera : Behaviour
	{
		public static Camera main { get { return allCameras.FirstOrDefault(c => c.CompareTag("MainCamera")); } }
		public static Camera current { get { return main; } }
		public static Camera[] allCameras { get { return Object.FindObjectsOfType<Camera>(); } }
		public static int allCamerasCount { get { return allCameras.Length; } }
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public int eventMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
		public RenderTexture targetTexture { get; set; }
		public DepthTextureMode depthTextureMode { get; set; }
		public bool useOcclusionCulling { get; set; } = true;
		public bool allowHDR { get; set; }
		public bool hdr { get; set; }
		public float[] layerCullDistances { get; set; } = new float[32];
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public Rect pixelRect
		{
			get { var r = rect; return new Rect(r.x * TargetWidth, r.y * TargetHeight, r.width * TargetWidth, r.height * TargetHeight); }
			set { rect = new Rect(value.x / TargetWidth, value.y / TargetHeight, value.width / TargetWidth, value.height / TargetHeight); }
		}
		float TargetWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		float TargetHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
		public int pixelWidth { get { return (int)pixelRect.width; } }
		public int pixelHeight { get { return (int)pixelRect.height; } }
		float m_Aspect = -1f;
		public float aspect { get { return m_Aspect > 0f ? m_Aspect : pixelRect.height > 0 ? pixelRect.width / pixelRect.height : 1f; } set { m_Aspect = value; } }
		public void ResetAspect() { m_Aspect = -1f; }
		Matrix4x4? m_WorldToCamera, m_Projection;
		public Matrix4x4 worldToCameraMatrix { get { return m_WorldToCamera ?? Matrix4x4.Scale(new Vector3(1, 1, -1)) * transform.worldToLocalMatrix; } set { m_WorldToCamera = value; } }
		public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }
		public Matrix4x4 projectionMatrix
		{
			get { return m_Projection ?? (orthographic ? Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, nearClipPlane, farClipPlane) : Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane)); }
			set { m_Projection = value; }
		}
		public void ResetWorldToCameraMatrix() { m_WorldToCamera = null; }
		public void ResetProjectionMatrix() { m_Projection = null; }

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			var v = worldToCameraMatrix.MultiplyPoint3x4(p);
			var c = projectionMatrix * new Vector4(v.x, v.y, v.z, 1f);
			float w = c.w == 0f ? 1f : c.w;
			return new Vector3((c.x / w + 1f) * 0.5f, (c.y / w + 1f) * 0.5f, -v.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var v = WorldToViewportPoint(p); var r = pixelRect;
			return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			float nx = p.x * 2f - 1f, ny = p.y * 2f - 1f, z = p.z;
			float hh = orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return cameraToWorldMatrix.MultiplyPoint3x4(new Vector3(nx * hh * aspect, ny * hh, -z));
		}
		public Vector3 ScreenToViewportPoint(Vector3 p) { var r = pixelRect; return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z); }
		public Vector3 ViewportToScreenPoint(Vector3 p) { var r = pixelRect; return new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z); }
		public Vector3 ScreenToWorldPoint(Vector3 p) { return ViewportToWorldPoint(ScreenToViewportPoint(p)); }
		public Ray ViewportPointToRay(Vector3 p)
		{
			var near = ViewportToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
			var far = ViewportToWorldPoint(new Vector3(p.x, p.y, nearClipPlane + 1f));
			return new Ray(near, far - near);
		}
		public Ray ScreenPointToRay(Vector3 p) { return ViewportPointToRay(ScreenToViewportPoint(p)); }
		public void Render() { }
		public void RenderWithShader(Shader shader, string replacementTag) { }
		public void SetReplacementShader(Shader shader, string replacementTag) { }
		public void ResetReplacementShader() { }
		public void CopyFrom(Camera other)
		{
			fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane; orthographic = other.orthographic;
			orthographicSize = other.orthographicSize; depth = other.depth; cullingMask = other.cullingMask; clearFlags = other.clearFlags;
			backgroundColor = other.backgroundColor; rect = other.rect; targetTexture = other.targetTexture;
			transform.position = other.transform.position; transform.rotation = other.transform.rotation;
		}
	}

	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
	public sealed class Canvas : Behaviour
	{
		public RenderMode renderMode { get; set; }
		public Camera worldCamera { get; set; }
		public float scaleFactor { get; set; } = 1f;
		public float referencePixelsPerUnit { get; set; } = 100f;
		public float planeDistance { get; set; } = 100f;
		public bool overrideSorting { get; set; }
		public bool pixelPerfect { get; set; }
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public bool isRootCanvas { get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; } }
		public Canvas rootCanvas { get { var c = this; for (var t = transform.parent; t != null; t = t.parent) { var p = t.GetComponent<Canvas>(); if (p != null) c = p; } return c; } }
		public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }
		public static void ForceUpdateCanvases() { }
	}

	public sealed class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
		public bool ignoreParentGroups { get; set; }
	}

	public sealed class CanvasRenderer : Component
	{
		Color m_Color = Color.white;
		float m_Alpha = 1f;
		public Color GetColor() { return m_Color; }
		public void SetColor(Color c) { m_Color = c; }
		public float GetAlpha() { return m_Alpha; }
		public void SetAlpha(float a) { m_Alpha = a; }
		public bool cull { get; set; }
		public int materialCount { get; set; }
		public void SetMaterial(Material m, int index) { }
		public void SetTexture(Texture t) { }
		public void Clear() { }
	}

	public struct UIVertex
	{
		public Vector3 position, normal;
		public Vector4 tangent;
		public Color32 color;
		public Vector2 uv0, uv1, uv2, uv3;
		public static UIVertex simpleVert { get { return new UIVertex { normal = Vector3.back, tangent = new Vector4(1, 0, 0, -1), color = Color.white }; } }
	}

	[Serializable]
	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
		public int horizontal { get { return left + right; } }
		public int vertical { get { return top + bottom; } }
		public Rect Add(Rect r) { return new Rect(r.x - left, r.y - top, r.width + horizontal, r.height + vertical); }
		public Rect Remove(Rect r) { return new Rect(r.x + left, r.y + top, r.width - horizontal, r.height - vertical); }
		public override string ToString() { return "RectOffset (l:" + left + " r:" + right + " t:" + top + " b:" + bottom + ")"; }
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum HorizontalWrapMode { Wrap, Overflow }
	public enum VerticalWrapMode { Truncate, Overflow }
	public struct CharacterInfo { public int index, advance, glyphWidth, glyphHeight, size; public FontStyle style; }

	public sealed class Font : Object
	{
		public Font() { }
		public Font(string name) { this.name = name; }
		public Material material { get; set; }
		public int fontSize { get; set; } = 16;
		public bool dynamic { get { return true; } }
		public int lineHeight { get { return fontSize + 2; } }
		public string[] fontNames { get; set; } = new string[0];
		public static Font CreateDynamicFontFromOSFont(string fontname, int size) { return new Font(fontname) { fontSize = size }; }
		public static string[] GetOSInstalledFontNames() { return new string[0]; }
		public bool HasCharacter(char c) { return true; }
		public void RequestCharactersInTexture(string characters, int size = 0, FontStyle style = FontStyle.Normal) { }
		// A plain fixed-width measure: each glyph advances about half the font size.
		public bool GetCharacterInfo(char ch, out CharacterInfo info, int size = 0, FontStyle style = FontStyle.Normal)
		{
			int s = size > 0 ? size : fontSize;
			info = new CharacterInfo { index = ch, size = s, style = style, advance = Math.Max(1, s / 2), glyphWidth = Math.Max(1, s / 2), glyphHeight = s };
			return true;
		}
	}

	public class Renderer : Component
	{
		Material[] m_Materials = new Material[0];
		public bool enabled { get; set; } = true;
		public bool isVisible { get { return false; } }
		public Material material { get { return m_Materials.Length > 0 ? m_Materials[0] : null; } set { m_Materials = new[] { value }; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return m_Materials; } set { m_Materials = value ?? new Material[0]; } }
		public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public bool receiveShadows { get; set; } = true;
		public bool castShadows { get; set; } = true;
		public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public int lightmapIndex { get; set; } = -1;
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public Transform[] bones { get; set; } = new Transform[0];
		public Transform rootBone { get; set; }
		public bool updateWhenOffscreen { get; set; }
		readonly Dictionary<int, float> m_BlendWeights = new Dictionary<int, float>();
		public float GetBlendShapeWeight(int index) { return m_BlendWeights.TryGetValue(index, out var w) ? w : 0f; }
		public void SetBlendShapeWeight(int index, float value) { m_BlendWeights[index] = value; }
		public void BakeMesh(Mesh mesh) { if (sharedMesh != null) { mesh.vertices = sharedMesh.vertices; mesh.triangles = sharedMesh.triangles; } }
	}
	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public bool flipX { get; set; }
		public bool flipY { get; set; }
	}
	public sealed class MeshFilter : Component
	{
		Mesh m_Mesh;
		public Mesh mesh { get { return m_Mesh ?? (m_Mesh = new Mesh()); } set { m_Mesh = value; } }
		public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; } }
	}

	public enum LightType { Spot, Directional, Point, Area }
	public enum LightShadows { None, Hard, Soft }
	public sealed class Light : Behaviour
	{
		public LightType type { get; set; } = LightType.Point;
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1f;
		public float range { get; set; } = 10f;
		public float spotAngle { get; set; } = 30f;
		public LightShadows shadows { get; set; }
		public Flare flare { get; set; }
		public float shadowStrength { get; set; } = 1f;
		public int cullingMask { get; set; } = -1;
	}

	public sealed class Flare : Object { }

	public enum RenderTextureFormat { ARGB32, Depth, ARGBHalf, Shadowmap, RGB565, ARGB4444, ARGB1555, Default, Default_HDR = 9 }
	public enum RenderTextureReadWrite { Default, Linear, sRGB }
	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { m_Width = width; m_Height = height; this.depth = depth; this.format = format; }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite) : this(width, height, depth, format) { }
		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }
		public int antiAliasing { get; set; } = 1;
		public bool useMipMap { get; set; }
		public bool isPowerOfTwo { get; set; }
		public static RenderTexture active { get; set; }
		public bool Create() { return true; }
		public bool IsCreated() { return true; }
		public void Release() { }
		public void DiscardContents() { }
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default) { return new RenderTexture(width, height, depthBuffer, format); }
		public static void ReleaseTemporary(RenderTexture temp) { }
	}
}
