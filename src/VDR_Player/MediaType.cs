/*
 * Recording categories; Photo and RO share Static's value 4, so Invalid is 5.
 */
namespace VDR_Player
{
    /// <summary>
    /// 视频类型（顺序同类型按钮）
    /// </summary>
    public enum MediaType
    {
        Normal = 0,
        Emergency = 1,
        Manual = 2,
        Parking = 3,
        Static = 4,
        Photo = Static,
        RO = Static,
        Invalid,
    }
}
