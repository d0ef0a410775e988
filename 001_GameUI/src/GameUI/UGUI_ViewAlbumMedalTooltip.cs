/*
 * Medal tooltip for an album species: createChildren adds one inner panel with weight 1, fills its
 * title and description from localized text with "{species}" replaced by the species name, and
 * shows the three medal thresholds.
 */
using System;
using UnityEngine;
using UGUI;
using GameUI;

namespace GameUI
{
	public class UGUI_ViewAlbumMedalTooltip : UGUI_TooltipLH
	{
		/// <summary>
		/// This field must be set before createChildren runs, which reads species without a null
		/// check.
		/// </summary>
		public Animals.Species species;
		
		private UGUI_AlbumMedalTooltip m_inside;

		public UGUI_ViewAlbumMedalTooltip() : base()
		{}
		
		public override void createChildren()
		{
			base.createChildren();
			
			m_inside = new UGUI_AlbumMedalTooltip();
			addChild(m_inside);
			addWeight(m_inside, 1);
			
			m_inside.m_labelTop.text = Model.Common.GetText("album.tooltip.title")
				.Replace("{species}", species.Name);
			m_inside.m_labelBottom.text = Model.Common.GetText("album.tooltip.description")
				.Replace("{species}", species.Name);
			m_inside.m_labelBronze.text = species.medalBronze.ToString();
			m_inside.m_labelSilver.text = species.medalSilver.ToString();
			m_inside.m_labelGold.text = species.medalGold.ToString();
		}
	}
}
