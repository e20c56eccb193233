/*
 * Result contract: every implementing type reports a Status through getStatus.
 */
namespace Com.Google.Android.Gms.Common.Api {
    public interface Result {
        Status getStatus();
    }
}
