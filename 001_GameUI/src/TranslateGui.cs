using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This is simple class which change text to text from tranlation dictionary.
/// </summary>
[AddComponentMenu("UI/Translate Gui", 0x3ea),DisallowMultipleComponent]
public class TranslateGui : MonoBehaviour
{
    /// <summary>
    /// Runs once in Start, so the label's design-time text is the translation key; later text
    /// changes are not translated.
    /// </summary>
    void Start()
    {
        Text text = GetComponent<Text>();
        // The key is trimmed first, so stray whitespace in the label does not change which entry
        // is looked up.
        text.text = Model.Common.GetText(text.text.Trim());
    }
}
