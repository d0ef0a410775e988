/*
 * Crash popup built on ViewError. The flag passed in selects timeout texts or generic texts for
 * the title and description. Its single button disposes the popup and then resets the game through
 * StartGame. Each text uses a localisation key once the game model is initialised and an English
 * fallback before that, so the popup still has text when no model exists.
 */
using Model;

namespace Gui
{
    public class ViewCrash : ViewError
    {
        private bool m_timeoutOccured;
        private ViewReconnect m_viewReconnect;

		public ViewCrash(bool timeoutOccured)
			: base()
        {
            this.m_timeoutOccured = timeoutOccured;

            titleText = getTitle();
            descriptionText = getDescription();

            // addButtonListener clears earlier listeners first, so only this handler runs on
            // click.
            addButtonListener (onClickRefresh);
        }

        private void onClickRefresh()
        {
            // The popup's view is disposed before the reset starts.
            dispose ();
            StartGame.Get.reset ();
        }

        private string getTitle()
        {
            // A true flag, for example set after long inactivity, picks the timeout title. A false
            // flag picks the generic crash title.
            if (m_timeoutOccured)
            {
                return getTimeoutTitle();
            }
            return getGenericTitle();
        }

        private string getGenericTitle()
        {
            if (GameContext.Get.gameModelInitialized)
            {
                return Common.GetText("game.crashed.window.title.generic");
            }
            return "AN ERROR OCCURED!";
        }

        private string getTimeoutTitle()
        {
            if (GameContext.Get.gameModelInitialized)
            {
                return Common.GetText("game.crashed.window.title.timeout");
            }
            return "YOU'VE BEEN DISCONNECTED";
        }

        private string getDescription()
        {
            if (m_timeoutOccured)
            {
                return getTimeoutDescription();
            }
            return getGenericDescription();
        }

        private string getGenericDescription()
        {
            if (GameContext.Get.gameModelInitialized)
            {
                return Common.GetText("game.crashed.window.desc.generic");
            }
            return "We're sorry but an unexpected error occurred.\nRefresh the page to play the game.\nHave fun hunting!";
        }

        private string getTimeoutDescription()
        {
            if (GameContext.Get.gameModelInitialized)
            {
                return Common.GetText("game.crashed.window.desc.timeout");
            }
            return "You've been disconnected due to long inactivity.\nRestart the game to play.";
        }
    }
}
