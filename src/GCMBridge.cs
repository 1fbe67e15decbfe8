/*
 * Bridges Unity and an Android Java plugin for push registration and the advertising id. A single
 * persistent GameObject carries the instance whose methods are marked as called from Java.
 * Register and GetGoogleAdId create that object on first use and then call static Java methods,
 * and the Java side answers through the instance methods. The advertising id is cached statically
 * after the first answer, and only one id request may be pending at a time.
 */
using System;
using UnityEngine;

public class GCMBridge : MonoBehaviour
{
	private static AndroidJavaClass javaClass = new AndroidJavaClass( "com.dalderio.gcmclient.GCMManager" );
	/// <summary>
	/// Null until RegisterAdvertisingId runs; once set, GetGoogleAdId answers at once without
	/// calling Java.
	/// </summary>
	private static string googleAdId = null;
	private static GCMBridge instance;
	/// <summary>
	/// The caller waiting for the advertising id. Non-null means a request is in flight; it is
	/// cleared when answered.
	/// </summary>
	private Action<string> googleAdIdCallback;

	// called from Java
	public void RegisterOnServer( string registrationId )
	{
		Debug.Log( "GCM: Register On Server: " + registrationId );
		try
		{
			// Exceptions thrown while building or sending the request report failure to Java. Once
			// the server callback runs, success is reported.
			Server.SendPostRequest( RegisterGCMRequest.CreateRequest( registrationId ), request =>
			{
				bool result;
				bool.TryParse( request.www.ResponseText(), out result );
				javaClass.CallStatic( "onServerRegister", true );
			} );
		}
		catch ( Exception )
		{
			Debug.Log( "Server GCM registration failed" );
			javaClass.CallStatic( "onServerRegister", false );
		}
	}

	public static void GetGoogleAdId( Action<string> callback )
	{
		if ( googleAdId != null )
		{
			callback( googleAdId );
			return;
		}

		if ( instance == null )
		{
			Init();
		}

		// A second caller while one is pending gets an empty string at once instead of replacing
		// the first callback.
		if ( instance.googleAdIdCallback != null )
		{
			Debug.LogWarning( "Simultaneous GetGoogleAdId call detected before retrieving - aborting!" );
			callback( string.Empty );
			return;
		}

		instance.googleAdIdCallback = callback;
		Debug.Log( "Retrieving real advertising ID" );
		javaClass.CallStatic( "retrieveAdvertisingId" );
	}

	// called from Java
	public void AdvertisingIdFailed( string errorInfo )
	{
		StatisticCollector.Error( LogType.Error, errorInfo, string.Empty, true );
		// The pending caller gets an empty id, as a simultaneous caller does, and a later call asks again.
		if ( this.googleAdIdCallback != null )
		{
			this.googleAdIdCallback( string.Empty );
			this.googleAdIdCallback = null;
		}
	}

	// called from Java
	public void RegisterAdvertisingId( string id )
	{
		// The id is cached even when no callback is pending, so later calls return it directly.
		googleAdId = id;
		if ( this.googleAdIdCallback != null )
		{
			this.googleAdIdCallback( id );
			this.googleAdIdCallback = null;
		}
		else
		{
			Debug.LogWarning( "No callback found for GetGoogleAdId" );
		}
	}

	private static void Init()
	{
		if ( instance != null )
		{
			return;
		}

		GameObject go = new GameObject( "GCMBridge" );
		// Keeps the receiver alive across scene loads so that later Java answers still reach it.
		DontDestroyOnLoad( go );
		instance = go.AddComponent<GCMBridge>();
	}

	public static void Register()
	{
		if ( instance == null )
		{
			// The receiver is created before the flag and sender checks, so it exists even when
			// registration is skipped.
			Init();
		}

		if ( The.config.HasFlag( Flag.IgnoreGCM ) )
		{
			return;
		}

		if ( string.IsNullOrEmpty( The.config.gcmSenderId ) )
		{
			Debug.Log( "gcmSenderId not specified in build config selector" );
			return;
		}

		Debug.Log( "Calling register GCM" );
		// call android plugin
		javaClass.CallStatic( "process", The.config.gcmSenderId );
	}
}
