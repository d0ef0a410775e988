/*
 * Holds heart, brain and lung counter texts and icons. ViewDuelBar writes the counts, and the
 * write-only color setter tints all three icons at once.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Gui
{
	public class ConnectorPanelHeartBrainLungs : ViewConnectorBase
	{
		public Text textHearts;
		public Text textBrains;
        public Text textLungss;
        
        public Image imageHeart;
        public Image imageBrain;
        public Image imageLung;

        public Color color
        {
            set
            {
                imageHeart.color = value;
                imageBrain.color = value;
                imageLung.color = value;
            }
        }
	}
}
