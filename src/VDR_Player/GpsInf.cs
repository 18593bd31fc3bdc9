/*
 * Holds one parsed GPS record. CopyTo writes every field into an existing instance, so a caller
 * can refill one object instead of allocating. All fields are value types, so the two objects
 * share nothing afterwards.
 */
using System;

namespace VDR_Player
{
    /// <summary>
    /// 一条GPS记录（NMEA文件中每250ms一条）
    /// </summary>
    public class GpsInf
    {
        public TimeSpan time;
        public bool enable;
        public bool format;
        public float latitude;
        public float longitude;
        public int dir_latitute;
        public int dir_longitude;
        public UInt16 dir;
        public UInt16 speed_kmph;
        public float acc_x;
        public float acc_y;
        public float acc_z;

        public void CopyTo(GpsInf dest)
        {
            dest.time = time;
            dest.enable = enable;
            dest.format = format;
            dest.latitude = latitude;
            dest.longitude = longitude;
            dest.dir_latitute = dir_latitute;
            dest.dir_longitude = dir_longitude;
            dest.dir = dir;
            dest.speed_kmph = speed_kmph;
            dest.acc_x = acc_x;
            dest.acc_y = acc_y;
            dest.acc_z = acc_z;
        }
    }
}
