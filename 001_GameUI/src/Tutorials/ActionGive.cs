/*
 * Acts as a tutorial step operator that sends one give-item query on the first test. It passes the
 * step once the server callback sets answerReceived, and endStep re-arms it for the next step.
 */
using System;
using ClientConnection;
using Items;
using Item = Items.Item;

namespace Tutorials
{
	public class ActionGive : TutorialActionOperator
	{
		private bool requestSend;
		private bool answerReceived;
		
		public ActionGive()
		{
		}

		override public bool test(TutorialAction action, TutorialContext context)
		{
			if (!requestSend)
			{
				int itemId = Item.findItemByXmlid(context.getActionParameter(action, "id", String.Empty)).Id;
				int amount;
				// A missing or non-numeric amount falls back to 1.
				if (!int.TryParse(context.getActionParameter(action, "amount", String.Empty), out amount))
				{
					amount = 1;
				}

				requestSend = true;
				answerReceived = false;
				// Later tests until endStep only poll the flag, so one query goes out per step.
				Network.AskQuery(new MessageGiveTutorialItem(context.current, itemId, amount,  () => answerReceived = true));
			}
			return answerReceived;
		}

		override public void beginStep(TutorialContext context)
		{
			
		}

		override public void endStep(TutorialContext context)
		{
			requestSend = false;
		}

		override public void update(TutorialContext context)
		{
			
		}
	}
}
