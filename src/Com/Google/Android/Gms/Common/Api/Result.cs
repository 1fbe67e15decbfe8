/*
 * Minimal result interface exposing a single Status getter.
 */
using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Status getStatus();
	}
}
