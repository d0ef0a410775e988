/*
 * Inspector property attribute that carries a read-only message string given at construction.
 */
using UnityEngine;

public class DocumentedAttribute : PropertyAttribute
{
    string m_message;

    public DocumentedAttribute(string aMessage)
	{
        m_message = aMessage;
    }

    public string message
	{
        get { return m_message; }
    }
}
