/*
 * Loads textures into UGUI_Icon components from the icon name, flip flag and mode kept in a
 * GUIIconDataComponent. Removed entities get their icon data reset to an empty IconData. Added
 * ones get a texture looked up by name through the layout manager's texture manager. Changed ones
 * whose icon component was updated after the last tick are cleared and then reloaded, in that
 * order.
 */
using System;
using System.Collections.Generic;
using EntitySystem;
using Component = EntitySystem.Component;

using UnityEngine;
using UGUI;
using SimpleGraphics;
using System.Xml.Serialization;

namespace GUIEditor
{
	public class GUIIconDataComponent : Component
	{
		public string icon_name = string.Empty;
		public bool flip_horizontal = false;
		public UGUI.UGUI_Icon.EMode mode = UGUI.UGUI_Icon.EMode.eOriginal;
	}
	
	
	
	
	
	public class GUIIconDataSystem : EntitySystemBase
	{
		public GUIIconDataSystem() : base(new Aspect(new Type[]{typeof(GUIComponent), typeof(GUIIconDataComponent)}))
		{
		}
		
		public override void dispose()
		{
			base.dispose();
		}
		protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed) 
		{
			base.updateAll(entities, added, removed, changed);
			
			// Removals run before additions, so an entity that appears in both lists ends up with
			// its icon loaded.
			foreach(Entity e in removed)
			{
				removeIconData(e);
			}
			
			foreach(Entity e in added)
			{
				addIconData(e);
			}
			foreach(Entity e in changed)
			{
				if(e.getComponent<GUIIconDataComponent>() != null && 
				   e.getComponent<GUIIconDataComponent>().lastUpdate() > m_last_update_tick)
				{
					removeIconData(e);
					addIconData(e);
				}
			}	
		}
		
		private void removeIconData(Entity e)
		{
			GUIComponent gui_component = e.getComponent<GUIComponent>();
			if(gui_component != null)
			{
				UGUI_Icon icon = gui_component.component as UGUI_Icon;
				if(icon != null)
				{
					Debug.Log("clearing icon data...");
					icon.icon_data = new IconData();
				}
			}
		}
		
		private void addIconData(Entity e)
		{
			GUIComponent gui_component = e.getComponent<GUIComponent>();
			GUIIconDataComponent icon_data = e.getComponent<GUIIconDataComponent>();
			
			UGUI_Icon icon = gui_component.component as UGUI_Icon;
			
			// An empty icon name, or a component that is not an icon, leaves the current icon data
			// unchanged.
			if(icon != null && !string.IsNullOrEmpty(icon_data.icon_name))
			{
				string asset_name = icon_data.icon_name;
				Texture2D tex = UGUI_Manager.layout_manager.m_textures_manager.getTexture(asset_name);
				
				// The flip flag only chooses between the two preset UV rectangles of IconData.
				Rect standard_rect = icon_data.flip_horizontal? IconData.RECT_FLIP_HORIZONTAL : IconData.RECT_STANDARD;
				icon.icon_data = new IconData(){
					m_texture = tex, m_uv = standard_rect, m_name = asset_name
				};
				icon.mode = icon_data.mode;
			}
		}
	}
}
