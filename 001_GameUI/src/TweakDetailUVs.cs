/*
 * Unity component that pushes four detail-texture UV move and scale values into global shader
 * floats at Start. It then draws an IMGUI box of sliders that edits them live.
 */
using UnityEngine;

public class TweakDetailUVs : MonoBehaviour {
	public float DetailUVXMove = 0;
	public float DetailUVYMove = 0;
	public float DetailUVXScale = 1;
	public float DetailUVYScale = 1;


	/// <summary>
	/// ref lets the slider write back to the field. The global is set only when the value changes;
	/// dragging X Move from 0 to 0.25 sets _DetailUVXMove to 0.25.
	/// </summary>
	private void adjustParameter(ref float value, string niceName, string shaderName, float min, float max)
	{
		GUILayout.Label(niceName + " " + value);
		float nv = GUILayout.HorizontalSlider(value, min, max);

		if(value != nv)
		{
			value = nv;
			Shader.SetGlobalFloat(shaderName, value);
		}
	}


	/// <summary>
	/// Start this instance.
	/// </summary>
	private void Start()
	{	
		// The initial values must be pushed here because adjustParameter sets globals only on
		// change.
		Shader.SetGlobalFloat("_DetailUVXMove", DetailUVXMove);
		Shader.SetGlobalFloat("_DetailUVYMove", DetailUVYMove);
		Shader.SetGlobalFloat("_DetailUVXScale", DetailUVXScale);
		Shader.SetGlobalFloat("_DetailUVYScale", DetailUVYScale);
	}

	/// <summary>
	/// Raises the GUI event.
	/// </summary>
	private void OnGUI()
	{
		// Nothing is drawn when Utils.checkScreenSizeSensible returns false.
		if (!Utils.checkScreenSizeSensible()) return;

		GUILayout.BeginVertical("Box", GUILayout.MinWidth(600));
		{
			adjustParameter(ref DetailUVXMove, "Detail X Move", "_DetailUVXMove", -1.0f, 1.0f);
			adjustParameter(ref DetailUVYMove, "Detail Y Move", "_DetailUVYMove", -1.0f, 1.0f);
			adjustParameter(ref DetailUVXScale, "Detail X Scale", "_DetailUVXScale", -10.0f, 10.0f);
			adjustParameter(ref DetailUVYScale, "Detail Y Scale", "_DetailUVYScale", -10.0f, 10.0f);
		}
		GUILayout.EndVertical();	
	}
}
