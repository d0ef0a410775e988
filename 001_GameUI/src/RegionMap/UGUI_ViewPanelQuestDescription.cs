/*
 * Fills the widgets inherited from the quest description panel with a quest's name, its progress
 * text, up to three task descriptions and a row of reward slots, and chooses the heading above the
 * rewards. Each setter stores its value, raises a dirty flag and calls invalidateProperties.
 * commitProperties then applies each dirty group: the name and progress labels directly, the tasks
 * through rebuildTasks, and the rewards through rebuildRewards. simpleRewardTitle shares the
 * rewards flag, because it changes only the heading that rebuildRewards picks.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RegionMap
{
                                  
public class UGUI_ViewPanelQuestDescription : GameUI.UGUI_PanelQuestDescription 
{
	/// <summary>
	/// Each flag is cleared in commitProperties before its group is applied, so several changes
	/// between commits cost one update.
	/// </summary>
	private bool                           m_dirtyQuestName;
	private bool                           m_dirtyQuestProgress;
    private bool                           m_dirtyTasksDescriptions;
    private bool                           m_dirtyRewards;
    private bool                           m_simpleRewardTitle;
	private string                         m_questName = string.Empty;
	private string                         m_questProgress = string.Empty;
    private List<InvasiveNotifications.QuestTaskDescription> m_tasksDescriptions = new List<InvasiveNotifications.QuestTaskDescription>();
    private List<InvasiveNotifications.QuestRewardDescription> m_rewards = new List<InvasiveNotifications.QuestRewardDescription>();


    public UGUI_ViewPanelQuestDescription()
	{
	}

	public string questName
	{
		get
		{
			return m_questName;
		}
		set
		{
			// The string setters do nothing when the value is unchanged, whereas the list setters
			// always mark their group dirty.
			if (m_questName != value)
			{
				m_questName = value;
				m_dirtyQuestName = true;
				invalidateProperties();
			}
		}
	}

	public string questProgress
	{
		get
		{
			return m_questProgress;
		}
		set
		{
			if (m_questProgress != value)
			{
				m_questProgress = value;
				m_dirtyQuestProgress = true;
				invalidateProperties();
			}
		}
	}

	public List<InvasiveNotifications.QuestTaskDescription> tasksDescriptions
	{
	    get
	    {
	        return m_tasksDescriptions;
	    }
	    set
	    {
	        // The panel keeps its own copy of the tasks, so later changes to the caller's list
	        // have no effect until the next assignment.
	        m_tasksDescriptions.Clear();
	        m_tasksDescriptions.AddRange(value);
	        m_dirtyTasksDescriptions = true;
	        invalidateProperties();
	    }
	}

	public List<InvasiveNotifications.QuestRewardDescription> rewards
	{
	    get
	    {
	        return m_rewards;
	    }
	    set
	    {
	        m_rewards.Clear();
	        m_rewards.AddRange(value);
	        m_dirtyRewards = true;
	        invalidateProperties();
	    }
	}
    
    public bool simpleRewardTitle
    {
        get
        {
            return m_simpleRewardTitle;
        }
        set
        {
            if (m_simpleRewardTitle != value)
            {
                m_simpleRewardTitle = value;
                // Changing this flag rebuilds the whole rewards row, because the heading is set
                // only at the end of rebuildRewards.
                m_dirtyRewards = true;
                invalidateProperties();
            }
        }
    }

    
    
	public override void commitProperties()
	{
		base.commitProperties();
		if (m_dirtyQuestName)
		{
			m_dirtyQuestName = false;
			m_view_quest.m_label_name.text = questName;

		}
		if (m_dirtyQuestProgress)
		{
			m_dirtyQuestProgress = false;
			m_view_quest.m_label_progress.text = questProgress;
		}
		if (m_dirtyTasksDescriptions)
		{
		    m_dirtyTasksDescriptions = false;
		    rebuildTasks();
		}
		if (m_dirtyRewards)
		{
		    m_dirtyRewards = false;
		    rebuildRewards();
		}
	}
    
	void rebuildTasks()
	{
        // There are three fixed task slots: entries after the third are ignored, and each slot
        // with no matching entry is hidden.
        if (tasksDescriptions.Count >= 1)
        {
            InvasiveNotifications.QuestTaskDescription.setupTaskDescriptionSmall(m_view_quest.m_view_task0, tasksDescriptions[0]);
        }
        else
        {
            m_view_quest.m_view_task0.visible = false;
        }

        if (tasksDescriptions.Count >= 2)
        {
            InvasiveNotifications.QuestTaskDescription.setupTaskDescriptionSmall(m_view_quest.m_view_task1, tasksDescriptions[1]);
        }
        else
        {
            m_view_quest.m_view_task1.visible = false;
        }

        if (tasksDescriptions.Count >= 3)
        {
            InvasiveNotifications.QuestTaskDescription.setupTaskDescriptionSmall(m_view_quest.m_view_task2, tasksDescriptions[2]);
        }
        else
        {
            m_view_quest.m_view_task2.visible = false;
        }
	}
	
	void rebuildRewards()
	{
	    // Counts the ANIMAL rewards so the heading below can tell an all-animal list from a mixed
	    // one.
	    int numAnimals = 0;
	    // The old slots are removed first, so each rebuild starts from an empty row.
	    m_hbox_rewards.clearChildren();
	    for (int i = 0; i < rewards.Count; ++i)
	    {
            // A reward type not listed in this switch adds no slot but still counts in
            // rewards.Count when the heading is chosen.
            switch (rewards[i].rewardType)
	        {
            case InvasiveNotifications.QuestRewardDescription.EType.GOLD:
                case InvasiveNotifications.QuestRewardDescription.EType.SILVER:
                case InvasiveNotifications.QuestRewardDescription.EType.EXP:
                case InvasiveNotifications.QuestRewardDescription.EType.ITEM:
                    {
                        GameUI.UGUI_RewardSlotItem item = new GameUI.UGUI_RewardSlotItem();
                        m_hbox_rewards.addChild(item);                        
                        // Currency, experience and item rewards show an amount; animal slots show
                        // stars instead.
                        item.m_label_number.text = rewards[i].amount.ToString();                        
                        item.m_icon_item.path = rewards[i].iconPath;
                        item.mouse_opaque = true;
                        item.tooltip_text = rewards[i].tooltip;
                        item.tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning() { rule_h = EPositioning.eCenter, offset_h = 0f, rule_v = EPositioning.eTop, offset_v = 0f };
                        item.show_tooltip = true;
                    }
                    break;
                    
	            case InvasiveNotifications.QuestRewardDescription.EType.ANIMAL:
	                {
                        GameUI.UGUI_RewardSlotAnimal item = new GameUI.UGUI_RewardSlotAnimal();
                        m_hbox_rewards.addChild(item);
                        item.m_icon_item.path = rewards[i].iconPath;
                        // Stars light up by threshold: stars = 2 lights star0 and star1 and leaves
                        // star2 off, 0 leaves all three off, and any value above 3 looks the same
                        // as 3.
                        item.m_icon_star0.window_state = rewards[i].stars > 0 ? "on" : "off";
                        item.m_icon_star1.window_state = rewards[i].stars > 1 ? "on" : "off";
                        item.m_icon_star2.window_state = rewards[i].stars > 2 ? "on" : "off";
                        item.mouse_opaque = true;
                        item.tooltip_text = rewards[i].tooltip;
                        item.tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning() { rule_h = EPositioning.eCenter, offset_h = 0f, rule_v = EPositioning.eTop, offset_v = 0f };
                        item.show_tooltip = true;
                        numAnimals++;
	                }
	                break;
	        }
	    }
	    // Examples: no rewards gives the empty heading; three rewards with one animal gives mixed;
	    // two rewards that are both animals gives animals; simpleRewardTitle set to true gives
	    // no.animals even when animals are present.
	    if (rewards.Count == 0)
	    {
	        m_label_rewards.text = Model.Common.GetText("invasive.quest.start.rewards.empty");
	    }
	    else if (numAnimals == 0 || simpleRewardTitle)
	    {
	        m_label_rewards.text = Model.Common.GetText("invasive.quest.start.rewards.no.animals");
	    }
	    else if (rewards.Count > numAnimals) // rewards.Count > numAnimals 
	    {
	        m_label_rewards.text = Model.Common.GetText("invasive.quest.start.rewards.mixed");
	    }
	    else // rewards.Count == numAnimals
	    {
	        m_label_rewards.text = Model.Common.GetText("invasive.quest.start.rewards.animals");
	    }
	}
	
	public override void createChildren()
	{
		// The base call comes first because it creates m_label_description, whose text is set here
		// once and never changed afterwards.
		base.createChildren();

		m_label_description.text = Model.Common.GetText("invasive.quest.start.description");
	}
}
} // namespace RegionMap
