// Stand-in for the Play services types (Com.Google.Android.Gms) that src/'s interfaces name:
// declarations only, as nothing calls into them.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public class GoogleApiClient
    {
    }

    public class PendingResult<R>
    {
    }
}
