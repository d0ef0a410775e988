/*
 * Builds a sound button whose look comes from the chosen style. The style picks the font and
 * shadow settings, a texture name under GUI_Elements/common, and the 3x3 state bitmaps. The button
 * then takes its width and height from that base texture.
 */
using System;
using UnityEngine;
using Model;
using SimpleGraphics;
using GameUI;
using UGUI;

public class ButtonGUI : UGUI_SoundButton
{
	public ButtonGUI (ButtonStyle style)
	{
		if (style == ButtonStyle.BigGreenMode)
		{
			padding_top = 64;
			
			content_color = Color.white;
			font_name = "Arial_Black";
			font_size = 15;
			
			show_text_shadow = false;
		}
		else
		{
			font_name = "Arial_Bold";
			font_size = 14;
			
			content_color = Color.white;
			shadow_color = ("2f1e15").HexToColor();
			shadow_offset = new Vector2(0.5f,0.5f);
			
			show_text_shadow = true;
		}
		
		text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		
		string data_name;
		switch(style)
		{
		case ButtonStyle.Green:			data_name = "button_green"; break;
		case ButtonStyle.Yellow:		data_name = "button_yellow"; break;
		case ButtonStyle.BigGreenMode:	data_name = "big_green_button_mode"; break;
		// Any style not listed here throws, and by then the font settings above have already been
		// applied.
		default:
			throw new Exception("Unknown style "+style);
		}
		
		string full_data_name = "GUI_Elements/common/"+data_name;
		int double_padding = 6;
		// BigGreenMode gets one bitmap with no m_state set. The other styles get three bitmaps,
		// whose textures are named with the suffixes _down and _hover and whose states are "up",
		// "down" and "over".
		if (style == ButtonStyle.BigGreenMode)
		{
			addDisplayElement(new DisplayElement3x3BitmapGUI(full_data_name, double_padding), false);
		}
		else
		{
			addDisplayElement(new DisplayElement3x3BitmapGUI(full_data_name, double_padding){m_state="up", }, false);
			addDisplayElement(new DisplayElement3x3BitmapGUI(full_data_name+"_down", double_padding){m_state="down", }, false);
			addDisplayElement(new DisplayElement3x3BitmapGUI(full_data_name+"_hover", double_padding){m_state="over", }, false);
		}
		
		// The size is read from the unsuffixed texture only, so the _down and _hover textures are
		// expected to share its dimensions.
		IconData data = UGUI_Manager.layout_manager.m_textures_manager.get(full_data_name);
		width = data.m_texture.width;
		height = data.m_texture.height;
	}
}
