/*
 * Maps a type-name string to the static DeserializeJson of the matching class and returns the
 * built object as a plain Object, so the caller must cast it to the type it expects. The names
 * match the "_t" tag that the shown SerializeJson methods write, for example "LevelRequirements"
 * or "GetStarsResponse", so a serialized object's tag selects its own reader. Every case passes
 * the JSONObject through unchanged. Only the default branch differs: it logs the unknown name and
 * returns null.
 */
using System;
using UnityEngine;
using Boomlagoon.JSON;
using Object = System.Object;
using String = System.String;

/// <summary>
/// Holds no state, so any code with a parsed JSONObject and its type name can call it. A new
/// serializable class needs a case whose string equals the "_t" value that class writes.
/// </summary>
public static class AutoJsonDecoder {
	/// <summary>
	/// Decodes the json.
	/// </summary>
	public static Object DeserializeJson(JSONObject json, string typeHint) {
		// The string switch is an exact, case-sensitive match, so "levelrequirements" falls to the
		// default branch. A null typeHint also reaches the default and logs "Unknown type hint "
		// with nothing after it.
		switch (typeHint) {
		case "ServerSynchronizedWealth":
			return ServerSynchronizedWealth.DeserializeJson(json);
		case "WealthEnchant":
			return WealthEnchant.DeserializeJson(json);
		case "BonusHistory":
			return BonusHistory.DeserializeJson(json);
		case "InitPayment":
			return InitPayment.DeserializeJson(json);
		case "AuthorizationInfo":
			return AuthorizationInfo.DeserializeJson(json);
		case "SaveLogInfo":
			return SaveLogInfo.DeserializeJson(json);
		case "GetWealthRequest":
			return GetWealthRequest.DeserializeJson(json);
		case "ReferralRequest":
			return ReferralRequest.DeserializeJson(json);
		case "SyncFriendsRequest":
			return SyncFriendsRequest.DeserializeJson(json);
		case "SyncMyInfoRequest":
			return SyncMyInfoRequest.DeserializeJson(json);
		case "IsFriendsRegisteredRequest":
			return IsFriendsRegisteredRequest.DeserializeJson(json);
		case "IsFriendsOnlineRequest":
			return IsFriendsOnlineRequest.DeserializeJson(json);
		case "LevelDoneRequest":
			return LevelDoneRequest.DeserializeJson(json);
		case "LevelFailedRequest":
			return LevelFailedRequest.DeserializeJson(json);
		case "GetFriendInfoRequest":
			return GetFriendInfoRequest.DeserializeJson(json);
		case "GiftRequest":
			return GiftRequest.DeserializeJson(json);
		case "PlayerInfoRequest":
			return PlayerInfoRequest.DeserializeJson(json);
		case "SaveProgressRequest":
			return SaveProgressRequest.DeserializeJson(json);
		case "LoginToken":
			return LoginToken.DeserializeJson(json);
		case "PlayerInfoResponse":
			return PlayerInfoResponse.DeserializeJson(json);
		case "GiftResponse":
			return GiftResponse.DeserializeJson(json);
		case "FriendInfoResponse":
			return FriendInfoResponse.DeserializeJson(json);
		case "SaveProgressState":
			return SaveProgressState.DeserializeJson(json);
		case "TransactionContainer":
			return TransactionContainer.DeserializeJson(json);
		case "BonusResponse":
			return BonusResponse.DeserializeJson(json);
		case "DailyBonusConfig":
			return DailyBonusConfig.DeserializeJson(json);
		case "SyncFriend":
			return SyncFriend.DeserializeJson(json);
		case "ReportTransactionsRequest":
			return ReportTransactionsRequest.DeserializeJson(json);
		case "Transaction":
			return Transaction.DeserializeJson(json);
		// The one-letter hints "P" and "W" are dispatched the same way as the longer names, to
		// classes of the same name.
		case "P":
			return P.DeserializeJson(json);
		case "SaveTransaction":
			return SaveTransaction.DeserializeJson(json);
		case "SaveTransactions":
			return SaveTransactions.DeserializeJson(json);
		case "W":
			return W.DeserializeJson(json);
		case "Payment":
			return Payment.DeserializeJson(json);
		case "AuthRequest":
			return AuthRequest.DeserializeJson(json);
		case "AuthRequestWithData":
			return AuthRequestWithData.DeserializeJson(json);
		case "ErrorRequest":
			return ErrorRequest.DeserializeJson(json);
		// Here the hint and the class name differ: the "Error" tag is read by ErrorException, so
		// searching for a class named by the hint would miss this case.
		case "Error":
			return ErrorException.DeserializeJson(json);
		case "GetFriendsResponse":
			return GetFriendsResponse.DeserializeJson(json);
		case "FriendInfo":
			return FriendInfo.DeserializeJson(json);
		case "CustomPrice":
			return CustomPrice.DeserializeJson(json);
		case "SpecialEvent":
			return SpecialEvent.DeserializeJson(json);
		case "ChallengeEvent":
			return ChallengeEvent.DeserializeJson(json);
		case "VideoAdEvent":
			return VideoAdEvent.DeserializeJson(json);
		case "SaleEvent":
			return SaleEvent.DeserializeJson(json);
		case "TriggerData":
			return TriggerData.DeserializeJson(json);
		case "OfferData":
			return OfferData.DeserializeJson(json);
		case "LevelsStatus":
			return LevelsStatus.DeserializeJson(json);
		case "CampaignInfo":
			return CampaignInfo.DeserializeJson(json);
		case "BonusHistoryHolder":
			return BonusHistoryHolder.DeserializeJson(json);
		case "Artifact":
			return Artifact.DeserializeJson(json);
		case "Reward":
			return Reward.DeserializeJson(json);
		case "RewardsStatus":
			return RewardsStatus.DeserializeJson(json);
		case "Challenge":
			return Challenge.DeserializeJson(json);
		case "LevelUpdateInfo":
			return LevelUpdateInfo.DeserializeJson(json);
		case "CampaignProgress":
			return CampaignProgress.DeserializeJson(json);
		case "LevelProgress":
			return LevelProgress.DeserializeJson(json);
		case "FriendInvitation":
			return FriendInvitation.DeserializeJson(json);
		case "MailboxItem":
			return MailboxItem.DeserializeJson(json);
		case "Mailbox":
			return Mailbox.DeserializeJson(json);
		case "BonusItem":
			return BonusItem.DeserializeJson(json);
		case "LevelFriendScoresRequest":
			return LevelFriendScoresRequest.DeserializeJson(json);
		case "LevelFriendScoresResponse":
			return LevelFriendScoresResponse.DeserializeJson(json);
		case "GetStarsRequest":
			return GetStarsRequest.DeserializeJson(json);
		case "GetStarsResponse":
			return GetStarsResponse.DeserializeJson(json);
		case "LevelConfigPatchRequest":
			return LevelConfigPatchRequest.DeserializeJson(json);
		case "LevelConfigPatchResponse":
			return LevelConfigPatchResponse.DeserializeJson(json);
		case "LevelConfigPatch":
			return LevelConfigPatch.DeserializeJson(json);
		// LevelRequirements.DeserializeJson returns null for a null JSONObject, so this case, like
		// the default, can yield null.
		case "LevelRequirements":
			return LevelRequirements.DeserializeJson(json);
		// An unknown name does not throw. The caller gets null and must handle it like a null
		// result from a reader that was given a null JSONObject.
		default:
			Debug.LogError("Unknown type hint " + typeHint);
			return null;
		}
	}
}
