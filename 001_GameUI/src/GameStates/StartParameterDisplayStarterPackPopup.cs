/*
 * Start parameter that carries confirm and decline callbacks into a popup state.
 */
using System;

namespace GameStates {

    public class StartParameterDisplayStarterPackPopup : SimpleStateMachine.StartParameter {
        public Action confirmCb;
        public Action declineCb;
    }
}
