/*
 * Groups the scene references a daily quest view fills: progress text and panel, rewards, card
 * slots, card icons and timer.
 */
using Gui;
using UnityEngine;
using UnityEngine.UI;

namespace Gui {
	public class ConnectorDailyQuest : ViewConnectorBase
	{
		public Text progress;
		public QuestReward[] rewards;
		public InjectPrefab[] cards;
		public Sprite[] dailyQuestCardIcons;
		public ViewConnectorTimer timer;
		public RectTransform progressPanel;
	}
}
