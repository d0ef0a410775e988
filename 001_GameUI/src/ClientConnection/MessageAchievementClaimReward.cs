/*
 * Claims an achievement reward and marks it as claimed on the client. The player state in the
 * reply is parsed first, then the reward flag is set and the callback runs.
 */
using System;
namespace ClientConnection
{
public class MessageAchievementClaimReward:MessageQuery<AchievementClaimRewardRequest,AchievementClaimRewardResponse>
{
    private Action onResponse;

	public MessageAchievementClaimReward(int idTask, Action onResponse):base(EnumTypes.EMessageCode.AchievementClaimRewardRequest,EnumTypes.EMessageCode.AchievementClaimRewardResponse)
    {
		m_data = new AchievementClaimRewardRequest();
        m_data.idTask = idTask;
        this.onResponse = onResponse;
    }
    
    protected override void HandleExpectedResponse( AchievementClaimRewardResponse msg )
    {
        ParsePlayerResponse.parse(msg.player);
        // The category and the task index both come from the reply rather than from the request.
        // For example, xmlId "X" with idTask 2 sets rewardsClaimed[2] on category "X".
        Achievements.AchievementCategory.findByXmlId(msg.xmlId).rewardsClaimed[msg.idTask] = true;
        this.onResponse();
    }
}
}
