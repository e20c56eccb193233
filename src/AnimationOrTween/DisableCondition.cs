/*
 * Values mirror Direction: DisableAfterReverse is -1, DoNotDisable 0 and DisableAfterForward 1.
 */
namespace AnimationOrTween {
    [DoNotObfuscateNGUI]
    public enum DisableCondition : int {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }
}
