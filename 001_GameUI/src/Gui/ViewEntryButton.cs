/*
 * Wraps a button connector whose image color switches between a remembered base color and a
 * highlight color as it is marked active or inactive. The base color is read from the prefab's
 * button image on construction, and setBaseColor replaces it and reapplies it at once. Click
 * listeners receive this wrapper, so one handler can tell entries apart, for example by entryId.
 */
using Gui;

using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Gui
{
/// <summary>
/// Entry button is the simplest control connector, serves as a button with adjustable color as well as text in it.
/// </summary>
public class ViewEntryButton : ViewBase<ViewConnectorButton>
{
    private Color32 m_baseColor;
    private int     m_entryId;
    private bool    m_isActive;

    public ViewEntryButton(string prefabPath, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN,
        Transform      parentTransform = null) :
        base(prefabPath, sortLayer, parentTransform)
    {
        m_baseColor = connector.button.image.color;
    }

    public void setSiblingIndex(int index)
    {
        connector.transform.SetSiblingIndex(index);
    }

    public void setText(string text)
    {
        connector.label.text = text;
    }

    public string getText()
    {
        return connector.label.text;
    }

    public int entryId
    {
        get { return m_entryId; }
        set { m_entryId = value; }
    }

    public void addListener(OnEntryClick callback)
    {
        connector.button.onClick.AddListener(() => { callback.Invoke(this); });
    }

    /// <summary>
    /// Highlighting uses the red failure color; setColor alone changes the image without touching
    /// m_isActive or the base color.
    /// </summary>
    public void setActive()
    {
        m_isActive = true;
        setColor(ColorsHelper.redFailure());
    }

    public void setInactive()
    {
        m_isActive = false;
        resetColor();
    }

    public bool isActive()
    {
        return m_isActive;
    }

    public void setBaseColor(Color32 color)
    {
        m_baseColor = color;
        resetColor();
    }

    public void setColor(Color32 color)
    {
        connector.button.image.color = color;
    }

    private void resetColor()
    {
        connector.button.image.color = m_baseColor;
    }

    public delegate void OnEntryClick(ViewEntryButton clicked);
}
}
