/*
 * Lists the PGI message types as integer enum values. Each member carries a PgiTypeTitle with two
 * strings: the first is shared by the members of one group, and the second names the member
 * itself. PgiHelper turns hex text, integers or member names into these values. It returns
 * Undefine for anything it cannot match.
 */
namespace PrivaRel.CHAOJI
{
    public enum PgiType
    {
        /// <summary>
        /// -1 is the value PgiHelper returns for unknown or unparsable input, so no real message
        /// code may use it.
        /// </summary>
        [PgiTypeTitle("Undefine", "Undefine")]
        Undefine = -1,
        /// <summary>
        /// Ver1 and Ver2 sit below zero, apart from the numbered message codes.
        /// </summary>
        [PgiTypeTitle("功能协商", "充电机协议版本")]
        Ver1 = -2,
        [PgiTypeTitle("功能协商", "车辆协商结果报文")]
        Ver2 = -3,
        [PgiTypeTitle("功能协商", "功能协商")]
        LM_0 = 0,
        [PgiTypeTitle("阶段确认报文", "充电机阶段信息")]
        GG1 = 1,
        [PgiTypeTitle("阶段确认报文", "车辆阶段确认")]
        GG2 = 2,
        [PgiTypeTitle("中止报文", "充电机中止报文")]
        GG3 = 3,
        [PgiTypeTitle("中止报文", "车辆中止报文")]
        GG4 = 4,
        [PgiTypeTitle("接触器状态报文", "充电机直流供电回路接触器状态报文")]
        GG5 = 5,
        [PgiTypeTitle("接触器状态报文", "车辆断开装置状态报文")]
        GG6 = 6,
        [PgiTypeTitle("电子锁状态报文", "车辆电子锁状态报文")]
        GG7 = 7,
        /// <summary>
        /// For GN1 through YC7 and for TJ1 and TJ2, the high hex digit of the value matches a
        /// function code in TypeHelper.GetFCType, and the low digit numbers the message within that
        /// group. For example, GN1 = 17 = 0x11 falls under FC 10, and JQ1 = 49 = 0x31 falls under
        /// FC 30.
        /// </summary>
        [PgiTypeTitle("功能协商", "充电机支持功能（FDC=1）")]
        GN1 = 17,
        [PgiTypeTitle("功能协商", "车辆功能协商结果（FDC=1）")]
        GN2 = 18,
        [PgiTypeTitle("参数协商", "充电机充电参数（FDC=1）")]
        CS1 = 33,
        [PgiTypeTitle("参数协商", "车辆充电参数（FDC=1）")]
        CS2 = 34,
        [PgiTypeTitle("鉴权", "充电机鉴权参数（FDC=1）")]
        JQ1 = 49,
        [PgiTypeTitle("鉴权", "车辆鉴权等待（FDC=1）")]
        JQ2 = 50,
        [PgiTypeTitle("鉴权", "鉴权结果（FDC=1）")]
        JQ3 = 51,
        [PgiTypeTitle("鉴权", "鉴权请求（FDC=2）")]
        JQ4 = 52,
        [PgiTypeTitle("鉴权", "车辆鉴权参数（FDC=2）")]
        JQ5 = 53,
        [PgiTypeTitle("鉴权", "鉴权结果（FDC=2）")]
        JQ6 = 54,
        [PgiTypeTitle("预约", "充电机预约充电信息（FDC=1）")]
        YY1 = 65,
        [PgiTypeTitle("预约", "充电机预约充电确认（FDC=1）")]
        YY2 = 66,
        [PgiTypeTitle("预约", "车辆预约充电信息（FDC=1）")]
        YY3 = 67,
        [PgiTypeTitle("预约", "车辆预约充电协商（FDC=1）")]
        YY4 = 68,
        [PgiTypeTitle("系统自检", "充电机自检状态（FDC=1）")]
        ZJ1 = 81,
        [PgiTypeTitle("系统自检", "充电机自检结果（FDC=1）")]
        ZJ2 = 82,
        [PgiTypeTitle("供电模式", "充电机供电状态（FDC=1")]
        GD1 = 97,
        [PgiTypeTitle("供电模式", "车辆供电状态（FDC=1）")]
        GD2 = 98,
        [PgiTypeTitle("供电模式", "车辆供电需求（FDC=1）")]
        GD3 = 99,
        [PgiTypeTitle("供电模式", "充电机动态能力输出状态（FDC=1）")]
        GD4 = 100,
        [PgiTypeTitle("供电模式", "车辆供电完成（FDC=1）")]
        GD5 = 101,
        [PgiTypeTitle("预充及能量传输", "充电机就绪状态（FDC=1）")]
        YC1 = 113,
        [PgiTypeTitle("预充及能量传输", "车辆就绪状态（FDC=1）")]
        YC2 = 114,
        [PgiTypeTitle("预充及能量传输", "车辆充电需求（FDC=1）")]
        YC3 = 115,
        [PgiTypeTitle("预充及能量传输", "车辆充电基本信息（FDC=1）")]
        YC4 = 116,
        [PgiTypeTitle("预充及能量传输", "充电机动态输出能力（FDC=1）")]
        YC5 = 117,
        [PgiTypeTitle("预充及能量传输", "充电机暂停充电（FDC=1）")]
        YC6 = 118,
        [PgiTypeTitle("预充及能量传输", "车辆暂停充电（FDC=1）")]
        YC7 = 119,
        /// <summary>
        /// YC8 to YC14 run from 145 (0x91) to 151 (0x97), so numerically they sort after TJ1 and
        /// TJ2 even though they are declared before them.
        /// </summary>
        [PgiTypeTitle("预充及能量传输", "充放电机就绪状态（FDC=2）")]
        YC8 = 145,
        [PgiTypeTitle("预充及能量传输", "车辆准备就绪（FDC=2）")]
        YC9 = 146,
        [PgiTypeTitle("预充及能量传输", "车辆放电需求（FDC=2）")]
        YC10 = 147,
        [PgiTypeTitle("预充及能量传输", "车辆放电状态（FDC=2）")]
        YC11 = 148,
        [PgiTypeTitle("预充及能量传输", "车辆放电基本信息（FDC=2）")]
        YC12 = 149,
        [PgiTypeTitle("预充及能量传输", "充放电机动态放电能力（FDC=2）")]
        YC13 = 150,
        [PgiTypeTitle("预充及能量传输", "充放电机放电状态（FDC=2）")]
        YC14 = 151,
        [PgiTypeTitle("服务统计", "充电机统计报文（FDC=1）")]
        TJ1 = 129,
        [PgiTypeTitle("服务统计", "车辆统计报文（FDC=1）")]
        TJ2 = 130
    }
}
