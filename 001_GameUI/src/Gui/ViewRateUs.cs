/*
 * Shows a rate-us popup with a row of stars. Clicking a star or its background sets the rating.
 * The rate button reports that rating through onAnswer only once a star has been chosen.
 */
using UnityEngine;
using Locations;

namespace Gui
{
	public class ConnectorRateUs : ViewConnectorBase
	{
		public UnityEngine.UI.Button rateButton;

		public UnityEngine.UI.Button[] stars;
		public UnityEngine.UI.Button[] bgStars;
		public GameObject bgButtonDisabled;
	}

	public class ViewRateUs : ViewBase<ConnectorRateUs>
	{
		public delegate void OnAnswer( int rate );
		public OnAnswer onAnswer;

		int rate = 5;

		public ViewRateUs()
			: base( "GUI/RateUs/rateUs", GuiUtils.SortLayer.POPUP )
		{
			connector.rateButton.onClick.AddListener( new UnityEngine.Events.UnityAction( onRateClick ) );
			for( int i = 0; i < connector.stars.Length; i++ )
			{
				// A copy of i is used so that each lambda keeps its own index. bgStars must be at
				// least as long as stars.
				int loc = i;
				connector.stars[ i ].onClick.AddListener( new UnityEngine.Events.UnityAction( () => onStarClick( loc ) ) );
				connector.bgStars[ i ].onClick.AddListener( new UnityEngine.Events.UnityAction( () => onStarClick( loc ) ) );

			}
			onStarClick( -1 ); // uncheck all stars
		}

		void onStarClick( int idx )
		{
			// An idx of 2 gives rate 3 and shows stars 0 to 2. The constructor's idx of -1 gives
			// rate 0, hides every star and shows the disabled background.
			rate = idx + 1;
			for( int i = 0; i < connector.stars.Length; i++ )
			{
				connector.stars[ i ].gameObject.SetActive( i <= idx );
			}
			connector.bgButtonDisabled.SetActive( rate <= 0 );
		}

		void onRateClick()
		{
			if( onAnswer != null && rate > 0 )
			{
				onAnswer( rate );
			}
		}
	}
}
