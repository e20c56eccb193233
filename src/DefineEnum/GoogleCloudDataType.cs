/*
 * Two cloud data kinds, SaveData 0 and CSD 1, with no count member.
 */
namespace DefineEnum {
    public enum GoogleCloudDataType : int {
        SaveData = 0,
        CSD = 1,
    }
}
