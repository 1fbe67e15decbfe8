// Stand-in for the Google Play services Java bindings: only the types the game names.
namespace Com.Google.Android.Gms.Common.Api
{
	public interface PendingResult<R>
	{
	}
}
