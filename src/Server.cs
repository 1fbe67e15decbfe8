using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Sends requests to the lobby server; the answer reaches the callback on a later frame, and a
/// request that fails to connect is logged and not answered.
/// </summary>
public static class Server
{
	public static void SendPostRequest(AbstractRequest request, Action<WWWRequest> callback)
	{
		WWWRequest wwwRequest = WWWRequestEncoder.EncodeRequestWWWPost(request);
		if (wwwRequest == null)
		{
			Debug.LogWarning("No server address, " + request.url + " not sent");
			return;
		}
		// The payment service lives through scene loads, so the answer is not lost with a scene.
		The.paymentService.StartCoroutine(Send(wwwRequest, callback));
	}

	public static AbstractRequest WrapRequest(AbstractRequest request)
	{
		request.loginToken = Auth.currentAuth.loginToken;
		return request;
	}

	private static IEnumerator Send(WWWRequest request, Action<WWWRequest> callback)
	{
		yield return request.www.WaitForResponse();
		if (request.www.exception != null)
		{
			Debug.LogError("Server request failed: " + request.www.exception.Message);
			yield break;
		}
		callback(request);
	}
}
