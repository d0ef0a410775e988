// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames.BasicApi.SavedGame): the
// saved game client. No player is signed in here, so every request answers AuthenticationError
// with no metadata and no data.
using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum SavedGameRequestStatus
	{
		Success = 1,
		AuthenticationError = -3
	}

	public enum ConflictResolutionStrategy
	{
		UseLongestPlaytime,
		UseOriginal
	}

	public interface ISavedGameMetadata
	{
	}

	public class SavedGameMetadataUpdate
	{
		public class Builder
		{
			public SavedGameMetadataUpdate Build()
			{
				return new SavedGameMetadataUpdate();
			}
		}
	}

	public interface ISavedGameClient
	{
		void OpenWithAutomaticConflictResolution( string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback );
		void ReadBinaryData( ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback );
		void CommitUpdate( ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback );
	}

	internal sealed class NotSignedInSavedGameClient : ISavedGameClient
	{
		public void OpenWithAutomaticConflictResolution( string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback )
		{
			callback( SavedGameRequestStatus.AuthenticationError, null );
		}

		public void ReadBinaryData( ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback )
		{
			completedCallback( SavedGameRequestStatus.AuthenticationError, null );
		}

		public void CommitUpdate( ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback )
		{
			callback( SavedGameRequestStatus.AuthenticationError, null );
		}
	}
}
