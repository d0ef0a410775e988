/*
 * Contract for a next-button view with discouraged, greyed and visible flags, a click listener and
 * disposal.
 */
using UnityEngine;

namespace Gui
{
	public interface IViewNextButton
	{
		bool isDiscouraged
		{
			get; set;
		}

		bool isGreyed
		{
			get; set;
		}

		bool visible
		{
			get; set;
		}

		void addListener(UnityEngine.Events.UnityAction call);

		void dispose();
	}
}
