/*
 * Holds replaceable static hooks through which integration code reaches the UI. Each hook starts
 * as a default that logs or refreshes resource listeners, and other code may assign its own
 * handler.
 */
using System;
using UnityEngine;

public static class IntegrationCallbacks
{
	public delegate void ShowPopupAction( PopupKind popupKind );

	public static Action OnRubiesChanged = delegate
	{
		GuiBase.UpdateResourceListeners( ResourceType.Ruby, "Default IntegrationCallbacks.OnRubiesChanged" );
	};
	/// <summary>
	/// Bound straight to GlobalLogic when the class initializes, not wrapped in a delegate like the
	/// others.
	/// </summary>
	public static Action ShowGiftsAndBonusesPopup = GlobalLogic.ShowGiftsAndBonusesPopup;
	/// <summary>
	/// ShowMergeDialog and UpdateMergeDialog start as null, so invoking either one unassigned
	/// throws and callers must check first.
	/// </summary>
	public static Action<string, string, Action, Action> ShowMergeDialog = null;
	public static Action<string> UpdateMergeDialog = null;

	public static Action SyncAllLoginButtons = delegate
	{
		Debug.Log( "SyncAllLoginButtons" );
	};
	public static Action<string> OnLoginFailed = delegate( string s )
	{
		Debug.LogError( "OnLoginFailed " + s );
	};
	public static Action<string> OnConnectionFailed = delegate( string s )
	{
		Debug.LogError( "OnConnectionFailed " + s );
	};
	public static Action OnLoadFromBackup = delegate
	{
		Debug.LogError( "OnLoadFromBackup" );
	};
	public static Action OnFriendsReceived = delegate
	{
		GuiBase.UpdateResourceListeners( ResourceType.Friends, "Default IntegrationCallbacks.OnFriendsReceived" );
	};
	public static Action OnPaymentSystemInit = delegate
	{
		Debug.LogError( "OnPaymentSystemInit" );
	};
	public static Action OnProgressReady = delegate
	{
		Debug.LogError( "OnProgressReady" );
	};
	/// <summary>
	/// The default does nothing at all.
	/// </summary>
	public static Action OnLifeGained = delegate
	{
	};
	public static ShowPopupAction ShowPopup = delegate( PopupKind kind )
	{
		Debug.LogError( "Failed to show popup: " + kind );
	};
	public static Action<SpellKind> UpdateBoosterButton = delegate( SpellKind s )
	{
		Debug.LogError( "UpdateBoosterButton" );
	};
}
