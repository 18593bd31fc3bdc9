/*
 * UI languages; the numeric values are combo box indices and must stay in that order.
 */
namespace VDR_Player
{
    /// <summary>
    /// 界面语言（与设置画面语言下拉框的序号对应）
    /// </summary>
    public enum LanType
    {
        Japanese = 0,
        English = 1,
    }
}
