using UnityEngine;

/// <summary>
/// Size of a RectTransform read and set directly; a new size keeps the pivot where it is.
/// </summary>
public static class RectTransformExtensions
{
	public static float GetWidth(this RectTransform rectTransform)
	{
		return rectTransform.rect.width;
	}

	public static Vector2 GetSize(this RectTransform rectTransform)
	{
		return new Vector2(rectTransform.rect.width, rectTransform.rect.height);
	}

	public static void SetSize(this RectTransform rectTransform, Vector2 size)
	{
		Vector2 delta = size - rectTransform.GetSize();
		Vector2 pivot = rectTransform.pivot;
		rectTransform.offsetMin = rectTransform.offsetMin - new Vector2(delta.x * pivot.x, delta.y * pivot.y);
		rectTransform.offsetMax = rectTransform.offsetMax + new Vector2(delta.x * (1f - pivot.x), delta.y * (1f - pivot.y));
	}

	public static void SetWidth(this RectTransform rectTransform, float width)
	{
		rectTransform.SetSize(new Vector2(width, rectTransform.rect.height));
	}

	public static void SetHeight(this RectTransform rectTransform, float height)
	{
		rectTransform.SetSize(new Vector2(rectTransform.rect.width, height));
	}
}
