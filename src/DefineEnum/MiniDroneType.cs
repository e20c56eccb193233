/*
 * MiniDrone1 to MiniDrone10 take 0 to 9 and MiniDronePlus1 to MiniDronePlus10 take 10 to 19, so
 * each Plus kind is its base plus 10, e.g. MiniDronePlus3 is 2 + 10 = 12; MiniDroneMax 20 counts
 * all of them.
 */
namespace DefineEnum {
    public enum MiniDroneType : int {
        MiniDrone1 = 0,
        MiniDrone2 = 1,
        MiniDrone3 = 2,
        MiniDrone4 = 3,
        MiniDrone5 = 4,
        MiniDrone6 = 5,
        MiniDrone7 = 6,
        MiniDrone8 = 7,
        MiniDrone9 = 8,
        MiniDrone10 = 9,
        MiniDronePlus1 = 10,
        MiniDronePlus2 = 11,
        MiniDronePlus3 = 12,
        MiniDronePlus4 = 13,
        MiniDronePlus5 = 14,
        MiniDronePlus6 = 15,
        MiniDronePlus7 = 16,
        MiniDronePlus8 = 17,
        MiniDronePlus9 = 18,
        MiniDronePlus10 = 19,
        MiniDroneMax = 20,
    }
}
