// The engine's stand-in: cameras, canvases, renderers, fonts, lights: they hold their values and draw nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Rendering;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

	// Holds its settings; its projection maths (world to viewport and screen) is real, it renders nothing.
	public class Camera : Behaviour
	{
		public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera")); } }
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public bool useOcclusionCulling { get; set; } = true;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public RenderTexture targetTexture { get; set; }
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public Rect pixelRect
		{
			get { var r = rect; return new Rect(r.x * TargetWidth, r.y * TargetHeight, r.width * TargetWidth, r.height * TargetHeight); }
			set { rect = new Rect(value.x / TargetWidth, value.y / TargetHeight, value.width / TargetWidth, value.height / TargetHeight); }
		}
		float TargetWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		float TargetHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
		public int pixelHeight { get { return (int)pixelRect.height; } }
		float m_Aspect = -1f;
		public float aspect { get { return m_Aspect > 0f ? m_Aspect : pixelRect.height > 0 ? pixelRect.width / pixelRect.height : 1f; } set { m_Aspect = value; } }
		Matrix4x4? m_WorldToCamera, m_Projection;
		public Matrix4x4 worldToCameraMatrix { get { return m_WorldToCamera ?? Matrix4x4.Scale(new Vector3(1, 1, -1)) * transform.worldToLocalMatrix; } set { m_WorldToCamera = value; } }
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
		// The ray from the camera through a screen point (the inverse of the projection above).
		internal Ray ScreenPointToRay(Vector2 p)
		{
			var r = pixelRect;
			float nx = (p.x - r.x) / r.width * 2f - 1f, ny = (p.y - r.y) / r.height * 2f - 1f;
			float hh = orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			var toWorld = worldToCameraMatrix.inverse;
			if (orthographic) return new Ray(toWorld.MultiplyPoint3x4(new Vector3(nx * hh * aspect, ny * hh, -nearClipPlane)), toWorld.MultiplyVector(Vector3.back));
			return new Ray(toWorld.MultiplyPoint3x4(Vector3.zero), toWorld.MultiplyVector(new Vector3(nx * hh * aspect, ny * hh, -1f)));
		}
		public void Render() { }
		public void SetReplacementShader(Shader shader, string replacementTag) { }
		public void ResetReplacementShader() { }
	}

	public sealed class Canvas : Behaviour
	{
		public Camera worldCamera { get; set; }
		public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }
		public static void ForceUpdateCanvases() { }
	}

	public sealed class CanvasGroup : Behaviour { public float alpha { get; set; } = 1f; }

	public struct UIVertex { public Vector3 position; }

	[Serializable]
	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public sealed class Font : Object { public int fontSize { get; set; } = 16; }

	public class Renderer : Component
	{
		Material[] m_Materials = new Material[0];
		// A placeholder's renderer (a blank model's) holds blank materials, as many as a blank array's slots where the code
		// does not say how many: three (a chest's tinted second material).
		internal override void Init(GameObject go) { base.Init(go); if (go.m_Placeholder) m_Materials = Enumerable.Range(0, 3).Select(i => new Material(Shader.Find("Standard"))).ToArray(); }
		public bool enabled { get; set; } = true;
		public Material material { get { return m_Materials.Length > 0 ? m_Materials[0] : null; } set { m_Materials = new[] { value }; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return (Material[])m_Materials.Clone(); } set { m_Materials = (Material[])(value ?? new Material[0]).Clone(); } }
		public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public bool receiveShadows { get; set; } = true;
		public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer
	{
		readonly Dictionary<int, float> m_BlendWeights = new Dictionary<int, float>();
		public Mesh sharedMesh { get; set; }
		internal override void Init(GameObject go) { base.Init(go); if (go.m_Placeholder) sharedMesh = new Mesh(); }
		public bool updateWhenOffscreen { get; set; }
		public void SetBlendShapeWeight(int index, float value) { m_BlendWeights[index] = value; }
	}
	public sealed class MeshFilter : Component
	{
		Mesh m_Mesh;
		public Mesh mesh { get { return m_Mesh ?? (m_Mesh = new Mesh()); } set { m_Mesh = value; } }
		public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; } }
	}

	public sealed class Light : Behaviour { public Flare flare { get; set; } }
	public sealed class Flare : Object { }

	public enum RenderTextureFormat { ARGB32, Depth, ARGBHalf, Shadowmap, RGB565, ARGB4444, ARGB1555, Default }
	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { m_Width = width; m_Height = height; }
		public bool Create() { return true; }
		public void Release() { }
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default) { return new RenderTexture(width, height, depthBuffer, format); }
		public static void ReleaseTemporary(RenderTexture temp) { }
	}
}
