/*
 * Unity entry point for the GUI editor. Start builds the editor from a context that names the XML
 * schema folder, the C# output folder and a list of string pairs, and Update forwards every frame
 * to the editor's update.
 */
using UnityEngine;

public class StartEditor : MonoBehaviour
{
	GUIEditor.GUIEditor m_gui_editor;
    // Use this for initialization
    private void Start()
    {
        Debug.Log("creating editor...");
        GUIEditor.GUIEditor.GUIEditorContext context = new GUIEditor.GUIEditor.GUIEditorContext()
        {
            xml_data_folder = "GUI_Schemas",
            csharp_output_folder = @"Assets\Code\GenUI\",
            assemblies = new []{
                new BasicTypes.Pair<string, string>("UGUI.", ", UGUI"),
                new BasicTypes.Pair<string, string>("UGUI.", string.Empty),
                new BasicTypes.Pair<string, string>("GameUI.", string.Empty),
                new BasicTypes.Pair<string, string>("Ranking.", string.Empty),
                new BasicTypes.Pair<string, string>("GenUI.", string.Empty),
            }
        };
        m_gui_editor = new GUIEditor.GUIEditor(context);
    }
    // Update is called once per frame
    private void Update()
    {
        // Unity calls Start before the first Update, so m_gui_editor exists by the time this runs.
        m_gui_editor.update();
    }
}
