/*
 * Holds scroll view settings that SystemGUIScrollView copies onto a UGUI_ScrollView widget;
 * scrollbarHeight becomes its minimum bar height.
 */
using System;
using EntitySystem;
using Component = EntitySystem.Component;
using UGUI;
using UnityEngine;

namespace GUIEditor
{
   [System.Serializable]
   public class ComponentGUIScrollView : Component
   {
      public bool autohideScrollbar = true;
      public float scrollbarWidth = 10f;
      public float scrollbarHeight = 10f;
      public float step = 1f;
   }
} // end of namespace
