/*
 * Debug window that lists every tutorial the game context knows and lets the user pick one and
 * activate tutorials up to it. The constructor wraps the injected scroll selector, whose selection
 * callback stores the chosen entry's text, and wires the close and activate buttons. The list
 * stays empty until refresh rebuilds it. Activate hands the stored name to the tutorial model,
 * while close is reported to the owner through onUserAction.
 */
using UnityEngine;
using Model;

/// <summary>
/// Simple window which allows to select tutorial. 
/// If some tutorial will be selected then ALL tutorials below the selected tutor 
/// will be activate during check of tutorial's states.
/// </summary>
public class ViewDebugTutorialsActivator : Gui.ViewBase<ConnectorDebugTutorialsActivation>
{
    public class UserAction
    {
        public enum EAction
        {
            CLOSE_BUTTON_CLICKED,
            ACTIVATE_BUTTON_CLICKED
        }

        public UserAction(EAction action)
        {
            this.action = action;
        }

        public EAction action;
    }

    public delegate void OnUserAction(UserAction action);

    /// <summary>
    /// In this class, only the close button raises this event; activation goes straight to the
    /// tutorial model.
    /// </summary>
    public OnUserAction onUserAction;
    
    #region members
    private ViewScrollSelector tutorialsSelector;
    private bool m_canActivate;

    /// <summary>
    /// Empty until a list entry is chosen, and activate is ignored while it stays empty.
    /// </summary>
    private string selectedTutorial = string.Empty;
    #endregion

    #region Constructor
    public static Locations.Location currentLocation = null;
    
    public ViewDebugTutorialsActivator() :
        base("GUI/Tutorial/DebugTutorialsActivation", GuiUtils.SortLayer.MAIN)
    {
        tutorialsSelector = new ViewScrollSelector(connector.tutorialsParent.injectedInstance.GetComponent<ViewConnectorScrollSelector>(), onTutorialChange);
        tutorialsSelector.setText("Samouczki");
        
        connector.closeButton.onClick.AddListener(onClickClose);
        connector.activateButton.onClick.AddListener(onClickActivate);

        // Assigning through the setter makes the activate button start green.
        canActivate = true;
    }
    #endregion

    #region Public functions
    public void refresh()
    {
        initTutorials();

    }

    #endregion

    #region Accessors
    public bool canActivate
    {
        get
        {
            return m_canActivate;
        }
        set
        {
            m_canActivate = value;
            if (m_canActivate)
            {
                connector.activateButton.image.color = Color.green;
            }
            else
            {
                connector.activateButton.image.color = Color.white;
            }
        }
    }
    #endregion

    #region Private functions
    private void initTutorials()
    {
        // The selector is cleared before rebuilding, so each refresh starts from an empty list.
        tutorialsSelector.clear();

        // Entry ids follow enumeration order from 0; for example, the third tutorial gets id 2.
        int id = 0;
        foreach (var tutorial in Model.GameContext.Get.tutorials.m_tutorials)
        {
            string name = tutorial.Key;

            // A tutorial without a stored state counts as not accomplished and is drawn white.
            bool isActive = false;
            
            if (Model.GameContext.Get.tutorials.m_states.ContainsKey(name))
            {
                isActive = Model.GameContext.Get.tutorials.m_states[name].accomplished;
            }

            Gui.ViewEntryButton button = createEntryButton(tutorialsSelector.getContentTransform(), name, id);
            button.setBaseColor(isActive ? Color.green : Color.white);
            
            tutorialsSelector.addButton(button, false);

            ++id;
        }
    }

    private void onTutorialChange(Gui.ViewEntryButton active)
    {
        // Each entry's text is its tutorial key, so the button text doubles as the name passed to
        // activateUpToTutorial.
        selectedTutorial = active.getText();
    }

    private void onClickClose()
    {
        if (onUserAction != null)
        {
            onUserAction(new UserAction(UserAction.EAction.CLOSE_BUTTON_CLICKED));
        }
    }

    private void onClickActivate()
    {   
        if (!string.IsNullOrEmpty(selectedTutorial))
        {
            Model.GameContext.Get.tutorials.activateUpToTutorial(selectedTutorial);
        }
    }

    private Gui.ViewEntryButton createEntryButton(Transform parent, string text, int id)
    {
        Gui.ViewEntryButton button = new Gui.ViewEntryButton("GUI/DebugQuestSelector/EntryButton", GuiUtils.SortLayer.MAIN, parent);
        button.setText(text);
        button.entryId = id;
        return button;
    }
    #endregion
}
