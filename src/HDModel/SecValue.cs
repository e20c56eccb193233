/*
 * Value wrappers that store and return a value unchanged, plus a holder for server time that must
 * be set before it is read.
 */
using System;

namespace HDModel
{
    // 보안 값: Value로 넣은 값을 그대로 돌려준다.
    public struct SecValueInt32
    {
        private int value;
        public int Value { get { return value; } set { this.value = value; } }
    }

    public struct SecValueInt64
    {
        private long value;
        public long Value { get { return value; } set { this.value = value; } }
    }

    public struct SecValueFloat
    {
        private float value;
        public float Value { get { return value; } set { this.value = value; } }
    }

    // 서버 시간. 받아온 시간이 없으면 IsLoaded()는 false.
    public static class NTPClient
    {
        private static DateTime? serverTime;

        public static void SetTime(DateTime time) { serverTime = time; }
        public static bool IsLoaded() { return serverTime.HasValue; }
        /// <summary>
        /// Reading before SetTime throws, as Nullable.Value does when empty; check IsLoaded first.
        /// </summary>
        public static DateTime CurrentTime() { return serverTime.Value; }
    }
}
