/*
 * Renders one daily-quest task card by toggling panels, texts, progress, stars, icon, rewards and
 * the hunt button to match the task's mission state. fill is the entry point: it writes the
 * numbered title and dispatches to one of three state-specific fillers, and any other state leaves
 * the card as it was apart from the title. The active and accomplished fillers share the helpers
 * for counters, stars, icon and grayscale, then fire a cardFlow animator trigger.
 * fillUnaccomplished is public so the owning view can reset a card before its real state is known.
 */
using System.Collections.Generic;
using ClientConnection;
using Missions;
using EnumTypes = ClientConnection.EnumTypes;
using Task = Missions.Task;

#pragma warning disable 1591

namespace Gui
{
using UnityEngine.UI;
using UnityEngine;

public class ConnectorDailyQuestTask : ViewConnectorBase
{
    public Text               activeTitle;
    public Text               taskDescription;
    public SpriteFromBundleLoader    animal;
    public Text               counter;
    public Text               counterAll;
    public Button             buttonHunt;
    public ImageProgress      progressbar;
    /// <summary>
    /// Shown only for accomplished tasks; the active and unaccomplished fillers hide it.
    /// </summary>
    public Image              grayProgressbar;
    public Image              imageCardBack;
    public Image              imageMiniCardBack;
    public RectTransform      rewards;

    public RectTransform      accomplished;
    public RectTransform      active;
    public RectTransform      unaccomplished;

    /// <summary>
    /// Hidden from index 0 upward by fillStars, so the array needs at least three entries.
    /// </summary>
    public RectTransform[]    stars;
    public RectTransform      starsPanel;

    /// <summary>
    /// Reward slots filled in order, left first, by fillRewards.
    /// </summary>
    public QuestReward        leftReward;
    public QuestReward        rightReward;

    public Animator           flashAnimator1;
    public Animator           flashAnimator2;
    public Animator           cardFlow;

    /// <summary>
    /// Driven together by grayscaling: fully gray for accomplished tasks, colored otherwise.
    /// </summary>
    public ImageGrayscaleControler[] grayscaleImages;
    public TextGrayscaleController[] grayscaleTexts;

    /// <summary>
    /// Preset sprites copied into the animal image when a task has no representative animal.
    /// </summary>
    public Image iconChallengeTask;
    public Image iconCommisionTask;
    public Image iconDuelTask;

    public void fill(Task task, int taskNumber)
    {
        // The shown number is one-based: taskNumber 0 replaces {count} with 1.
        activeTitle.text = Model.Common.GetText("window.daily.quest.task").Replace("{count}", (taskNumber + 1).ToString());
        switch (task.state)
        {
            case EnumTypes.MissionNodeState.UNACCOMPLISHED:
                fillUnaccomplished(task);
                break;

            case EnumTypes.MissionNodeState.ACTIVE:
                fillActive(task);
                break;

            case EnumTypes.MissionNodeState.ACCOMPLISHED:
                fillAccomplished(task);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Shows only the unaccomplished panel and hides active, accomplished, rewards and the gray
    /// progress bar; the task argument is not read.
    /// </summary>
    public void fillUnaccomplished(Task task)
    {
        accomplished.gameObject.SetActive(false);
        active.gameObject.SetActive(false);
        rewards.gameObject.SetActive(false);
        unaccomplished.gameObject.SetActive(true);
        
        grayProgressbar.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the accomplished and active panels together and fills counters and visuals as for an
    /// active task, but with the hunt button hidden, the gray progress bar shown and full
    /// grayscale.
    /// </summary>
    private void fillAccomplished(Task task)
    {
        accomplished.gameObject.SetActive(true);
        active.gameObject.SetActive(true);
        unaccomplished.gameObject.SetActive(false);
        rewards.gameObject.SetActive(false);

        // fillRewards turns the rewards panel on itself, so it is hidden again right after the
        // slots are filled.
        fillRewards(task);
        rewards.gameObject.SetActive(false);

        grayProgressbar.gameObject.SetActive(true);

        buttonHunt.gameObject.SetActive(false);
        taskDescription.text = task.ColoredName;
        counter.text         = task.ActionsAccomplished + "/";
        counterAll.text      = task.ActionsRequired.ToString();
        // The float cast makes this a fractional division, e.g. 2 accomplished of 5 required gives
        // 0.4.
        progressbar.progress = task.ActionsAccomplished / (float)task.ActionsRequired;
        fillStars(task);
        fillAnimalIcon(task);
        grayscaling(task);

        // Accomplished cards use the non-rotating finish trigger; ViewDailyQuest may separately
        // fire the rotating Finish trigger.
        cardFlow.SetTrigger("FinishNonRotation");
    }

    /// <summary>
    /// Shows the active panel with the live progress bar, stars, icon, both reward slots and a hunt
    /// button whose state fillHuntButton decides.
    /// </summary>
    private void fillActive(Task task)
    {
        accomplished.gameObject.SetActive(false);
        active.gameObject.SetActive(true);
        unaccomplished.gameObject.SetActive(false);

        buttonHunt.gameObject.SetActive(true);
        grayProgressbar.gameObject.SetActive(false);

        taskDescription.text = task.ColoredName;
        counter.text         = task.ActionsAccomplished + "/";
        counterAll.text      = task.ActionsRequired.ToString();
        progressbar.progress = task.ActionsAccomplished / (float)task.ActionsRequired;
        fillStars(task);
        fillAnimalIcon(task);
        grayscaling(task);
        // Rewards are filled after the shared helpers and stay visible here, unlike in
        // fillAccomplished.
        fillRewards(task);
        fillHuntButton(task);

        cardFlow.SetTrigger("Active");
    }

    /// <summary>
    /// Hides stars from the start of the array: three minus the summary star count is how many to
    /// hide, e.g. 1 summary star hides stars[0] and stars[1]; with 0 summary stars the whole panel
    /// is hidden instead.
    /// </summary>
    private void fillStars(Task task)
    {
        // The subtraction is unsigned, so the summary star count must stay between 0 and 3.
        uint numberOfStars = 3u - task.getHuntSummaryStars();
        {
            if (numberOfStars == 3)
            {
                starsPanel.gameObject.SetActive(false);
            }
            else
            {
                for (int i = 0; i < numberOfStars; i++)
                {
                    stars[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// A representative animal takes priority and its portrait is loaded by path; otherwise the
    /// task mode picks one of three preset sprites, and any other mode leaves the icon untouched.
    /// </summary>
    private void fillAnimalIcon(Task task)
    {
        if (task.getRepresentativeAnimal() != null)
        {
            animal.path = task.getRepresentativeAnimal().getPathToIconPortrait(false);
        }
        else if (task.taskMode == EnumTypes.ETaskMode.DUEL)
        {
            animal.GetComponent<Image>().sprite = iconDuelTask.sprite;
        }
        else if (task.taskMode == EnumTypes.ETaskMode.COMMISSION)
        {
            animal.GetComponent<Image>().sprite = iconCommisionTask.sprite;
        }
        else if (task.taskMode == EnumTypes.ETaskMode.CHALLENGE_UNLOCK)
        {
            animal.GetComponent<Image>().sprite = iconChallengeTask.sprite;
        }
    }

    /// <summary>
    /// Fills at most two slots, left then right: random rewards first, then item rewards for any
    /// slot still free; once both are used the slot reference becomes null and the item loop stops.
    /// Example: one random reward and three items put the random reward left and the first item
    /// right. A slot with no reward keeps whatever it showed before.
    /// </summary>
    private void fillRewards(Task task)
    {
        rewards.gameObject.SetActive(true);
        QuestReward reward = leftReward;
        
        foreach (Items.RandomReward randomReward in task.randomRewards)
        {
            reward.set(randomReward.m_quantity, randomReward.getSprite());
            if (reward == leftReward)
            {
                reward = rightReward;
            }
            else
            {
                reward = null;
                break;
            }
        }
        
        foreach (Items.ItemRef itemRef in task.rewards)
        { 
            if (reward == null)
            {
                break;
            }
            reward.fill(itemRef);
            if (reward == leftReward)
            {
                reward = rightReward;
            }
            else
            {
                reward = null;
                break;
            }
        }
    }

    /// <summary>
    /// Sets every image and text controller to grayscale 1 for accomplished tasks and 0 for any
    /// other state.
    /// </summary>
    private void grayscaling(Task task)
    {
        foreach (ImageGrayscaleControler imageToGrayscale in grayscaleImages)
        {
            imageToGrayscale.grayscale = task.state == EnumTypes.MissionNodeState.ACCOMPLISHED ? 1f : 0f;
        }

        foreach (TextGrayscaleController textToGrayscale in grayscaleTexts)
        {
            textToGrayscale.grayscale = task.state == EnumTypes.MissionNodeState.ACCOMPLISHED ? 1f : 0f;
        }
    }

    /// <summary>
    /// Commission and challenge-unlock tasks get a grayed, non-interactable button when
    /// isAnyLocationWithCommissions finds nothing for their region; every other mode is enabled.
    /// The mode check comes first, so taskCommission is read only for those two modes.
    /// </summary>
    public void fillHuntButton(Task task)
    {
        if ((task.taskMode == EnumTypes.ETaskMode.COMMISSION || task.taskMode == EnumTypes.ETaskMode.CHALLENGE_UNLOCK)
            && !isAnyLocationWithCommissions(task.taskCommission.region))
        {
            buttonHunt.GetComponent<ImageGrayscaleControler>().grayscale = 1;
            buttonHunt.interactable = false;
        }
        else
        {
            buttonHunt.GetComponent<ImageGrayscaleControler>().grayscale = 0;
            buttonHunt.interactable = true;
        }
    }

    /// <summary>
    /// Scans every region, skipping all but restrictRegion when one is given (null means all), and
    /// returns true at the first location in an unlocked region whose challenge exists, is
    /// available and is not flagged as a challenge; false if none qualifies.
    /// </summary>
    private bool isAnyLocationWithCommissions(Locations.Region restrictRegion)
    {
        foreach (Locations.Region region in Locations.Region.Dictionary.Values)
        {
            if (restrictRegion != null && restrictRegion != region)
            {
                continue;
            }

            if (!region.isLocked())
            {
                foreach (Locations.Location location in region.Locations.Values)
                {
                    if (location.getChallenge() != null && location.getChallenge().isAvailable()
                                                        && !location.getChallenge().isChallenge())
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }
}
}
