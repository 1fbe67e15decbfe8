/*
 * Callback interface that receives a result of type R, where R is constrained to Result.
 */
using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api
{
	public interface ResultCallback<R> where R : Result {
		void onResult (R result);
	}
}
