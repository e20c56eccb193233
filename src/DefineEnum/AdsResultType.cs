/*
 * Ad result states numbered 0 to 8; None is the zero default and Max 9 counts them.
 */
namespace DefineEnum {
    public enum AdsResultType : int {
        None = 0,
        Success = 1,
        Failed = 2,
        Loading = 3,
        LoadAfterPlay = 4,
        Ready = 5,
        LoadingFailed = 6,
        Play = 7,
        Playing = 8,
        Max = 9,
    }
}
