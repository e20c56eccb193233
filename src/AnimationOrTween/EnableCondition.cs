/*
 * Three enable choices numbered 0 to 2, with DoNothing as the zero default.
 */
namespace AnimationOrTween {
    [DoNotObfuscateNGUI]
    public enum EnableCondition : int {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2,
    }
}
