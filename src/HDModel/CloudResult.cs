/*
 * Result codes for cloud save and load outcomes.
 */
namespace HDModel
{
    public enum CloudSaveResult { SaveFailed, SaveSuccess }
    public enum CloudResultCode { LessPlayTime, LoadSuccess, LoadFailed, SaveFailed, SaveSuccess }
}
