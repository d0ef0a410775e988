/*
 * Links HistoryDisplay to a duel bar view: start() also starts the bar with the current duel info,
 * and each opponent event released by the base class is passed to the bar.
 */
using UnityEngine;

namespace Duels
{
	// used by all minigames
	public class MiniGameHistoryDisplay : HistoryDisplay
	{
		private Gui.ViewDuelBar duelBar;

		public MiniGameHistoryDisplay(Gui.ViewDuelBar duelBar)
		{
			this.duelBar = duelBar;
		}

		public override void start()
		{
			base.start();
			duelBar.start(Model.GameContext.Get.duelManager.duelInfo);
		}

		public override void onNewEvent(ModelDuelHistoryEvent ev)
		{
			base.onNewEvent(ev);
			duelBar.onDuelEvent(ev);
		}
		
		/// <summary>
		/// Returns one asterisk for each star, for example 3 gives "***"; 0 gives an empty string.
		/// </summary>
		private string getStars(uint stars)
		{
			if (stars > 0)
			{
				char[] as3 = new char[(int)stars];
				for (int k = 0; k < stars; k++)
				{
					as3[k] = '*';
				}
				return new string(as3);
			}
			return string.Empty;
		}

		public override void stop()
		{
			base.stop();
		}
	}
}
