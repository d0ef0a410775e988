/*
 * Reads and writes the system clipboard through a throwaway TextEditor; setting null or empty text
 * does nothing.
 */
using UnityEngine;

public static class Clipboard
{
	public static string Text
	{
		get
		{
			TextEditor te = new TextEditor();
			te.Paste();
			return te.text;
		}
		set
		{
			if ( string.IsNullOrEmpty( value ) ) 
			{ 
				return;
			}

			TextEditor te = new TextEditor();
			te.text = new GUIContent(value).text;
			te.SelectAll();
			te.Copy();
		}
	}
}
