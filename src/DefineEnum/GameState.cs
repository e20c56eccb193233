/*
 * Game states numbered 0 to 15 with NONE as the zero default; the loading and ceremony states each
 * take their own values, and MAX 16 counts all members before it.
 */
namespace DefineEnum {
    public enum GameState : int {
        NONE = 0,
        PLAY = 1,
        INIT = 2,
        END = 3,
        RESTART = 4,
        WINCEREMONY = 5,
        WINCEREMONING = 6,
        LOSECEREMONY = 7,
        LOSEEREMONING = 8,
        WAIT = 9,
        LoadingFadeIn = 10,
        LoadingFadeOut = 11,
        Result = 12,
        SingleLoadingFadeIn = 13,
        SingleLoading = 14,
        SingleLoadingFadeOut = 15,
        MAX = 16,
    }
}
