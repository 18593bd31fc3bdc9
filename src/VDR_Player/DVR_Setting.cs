using System;
using System.Collections.Generic;

namespace VDR_Player
{
    /// <summary> 车型参数 (Setting.ini [Vehicle Type]) </summary>
    public class VehicleTypeParam
    {
        /// <summary> bytes of one ';' segment of values (padded with 0) </summary>
        public const int alineSize = 16;

        /// <summary> bytes of all parameters (padded with 0) </summary>
        public const int totalParamSize = 128;

        public byte carType;

        public List<byte> param = new List<byte>();
    }

    /// <summary> 记录仪设置 (SYSTEM/setting.conf) </summary>
    public class DVR_Setting
    {
        public byte sysResution;
        public byte norTap;
        public byte otherTap;
        public byte parkOnOff;
        public byte userRecover;
        public byte eventRecover;
        public byte parkRecover;
        public byte beepVolume;
        public byte playVolume;
        public byte parkSensitvity;
        public byte eventSensitvity;
        public byte parkRecordTime;
        public byte parkRecordStart;
        public byte parkRecordEnd;
        public byte singleDvr;
        public byte language;

        /// <summary> 0: west of UTC (negative), 1: east </summary>
        public byte area;

        /// <summary> minutes from UTC, sign in area </summary>
        public UInt16 timeZone;

        public byte wifiBand;
        public byte timeZoneIndex;
        public byte[] ssid = new byte[64];
        public byte[] password = new byte[64];

        private VehicleTypeParam _vehicleType = new VehicleTypeParam();

        /// <summary> kept as a copy: the value set may be an entry of Setting's vehicle type list </summary>
        public VehicleTypeParam vehicleType
        {
            get
            {
                return _vehicleType;
            }
            set
            {
                _vehicleType = new VehicleTypeParam();
                _vehicleType.carType = value.carType;
                _vehicleType.param.AddRange(value.param);
            }
        }

        /// <summary> signed minutes from UTC </summary>
        public int timeZoneMin
        {
            get
            {
                return area == 0 ? -timeZone : timeZone;
            }
            set
            {
                area = (byte)(value < 0 ? 0 : 1);
                timeZone = (UInt16)Math.Abs(value);
            }
        }

        public void GenWifiBuffer()
        {
            ssid = new byte[64];
            password = new byte[64];
        }

        /// <summary> setting.conf: 17 bytes, timeZone (low, high), carType, wifiBand, timeZoneIndex, 2 reserved,
        /// ssid (64), password (64), vehicle parameters (totalParamSize), CRC16 (low, high) </summary>
        public byte[] GetSettingDatas()
        {
            List<byte> datas = new List<byte>
            {
                sysResution, norTap, otherTap, parkOnOff, userRecover, eventRecover, parkRecover,
                beepVolume, playVolume, parkSensitvity, eventSensitvity,
                parkRecordTime, parkRecordStart, parkRecordEnd, singleDvr, language, area,
                (byte)(timeZone & 0xff), (byte)(timeZone >> 8),
                vehicleType.carType, wifiBand, timeZoneIndex, 0, 0
            };
            AddFixed(datas, ssid, 64);
            AddFixed(datas, password, 64);
            AddFixed(datas, vehicleType.param, VehicleTypeParam.totalParamSize);

            ushort crc = GetCRC16(datas.ToArray(), 0, datas.Count);
            datas.Add((byte)(crc & 0xff));
            datas.Add((byte)(crc >> 8));
            return datas.ToArray();
        }

        private static void AddFixed(List<byte> datas, IList<byte> src, int size)
        {
            for (int i = 0; i < size; i++)
            {
                datas.Add(i < src.Count ? src[i] : (byte)0);
            }
        }

        /// <summary> CRC-16/MODBUS: polynomial 0x8005 reflected (0xA001), init 0xFFFF, no final xor </summary>
        public static ushort GetCRC16(byte[] datas, int offset, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + length; i++)
            {
                crc ^= datas[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
