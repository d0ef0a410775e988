/*
 * Registers the player's friends by portal id. The server answers with their profiles, and each
 * one is converted and stored in the shared friends table, keyed by portal id.
 */
using System.Collections.Generic;
using ClientConnection;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageRegisterFriends : MessageQuery<RegisterFriendsRequest, ProfilesResponse>
	{		
		public MessageRegisterFriends(List<string> portalIds)
            : base(EnumTypes.EMessageCode.RegisterFriendsRequest, EnumTypes.EMessageCode.ProfilesResponse)
		{
            // The list is copied into an array here, so a null list throws, and later changes to
            // the list are not sent.
            m_data = new RegisterFriendsRequest
			{
                portalIds = portalIds.ToArray()
			};
        }
		
		override protected void HandleExpectedResponse(ProfilesResponse msg)
		{
            if (msg.profiles != null)
            {
                Log.Info("MessageRegisterFriends.HandleExpectedResponse(), count: " + msg.profiles.Length, Log.ECategory.DEFAULT);
                foreach (var element in msg.profiles)
                {
					var profile = Model.Profile.fromServer(element);
                    // An existing friend is replaced, so repeated registration with
                    // the same ids updates the stored profile.
                    Model.Profile.Friends[profile.PortalId] = profile;
                }
            }
            else
            {
                // A reply without profiles logs a count of 0 and leaves the friends table
                // unchanged.
                Log.Info("MessageRegisterFriends.HandleExpectedResponse(), count: 0", Log.ECategory.DEFAULT);
            }
        }
	}
}
