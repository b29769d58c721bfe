/*
 * Assigns each message kind in the GB2015p20221219 namespace a number and tags it with a
 * PgiTypeTitle of two strings: a group title shared within a section and a per-message title. For
 * the positive codes, the high hex nibble follows the member letter: X is 0x0_, B 0x1_, C 0x2_, D
 * 0x3_, E 0x4_, F 0x5_, G 0x6_, H 0x7_ and I 0x9_. The low nibble counts up within the group, so
 * D10 is 0x3a. Only the three members above the section marker are negative.
 */
using PrivaRel.GB2015pInterface;

namespace PrivaRel.GB2015p20221219
{
    /// <summary>
    /// No member has the value 0, so a default or uninitialized PgiType holds 0 rather than
    /// Undefine (-1), and a check against Undefine alone will not catch it.
    /// </summary>
    public enum PgiType
    {
        /*************************************
         * 版本协商
         *************************************/
        [PgiTypeTitle("Undefine", "Undefine")]
        Undefine = -1,
        /// <summary>
        /// Written -02 but equal to -2, and Ver2 is -3; keeping version negotiation below zero
        /// keeps it apart from every hex message code.
        /// </summary>
        [PgiTypeTitle("版本协商", "充电机版本协商")]
        Ver1 = -02,
        [PgiTypeTitle("版本协商", "车辆版本协商")]
        Ver2 = -03,


        /*************************************
         * 阶段确认
         *************************************/
        [PgiTypeTitle("阶段确认", "阶段请求报文")]
        X1 = 0x01,
        [PgiTypeTitle("阶段确认", "车辆确认结果报文")]
        X2 = 0x02,
        [PgiTypeTitle("中止报文", "充电机中止报文")]
        X3 = 0x03,
        [PgiTypeTitle("中止报文", "车辆中止报文")]
        X4 = 0x04,
        [PgiTypeTitle("接触器状态报文", "直流供电回路接触器状态报文")]
        X5 = 0x05,
        [PgiTypeTitle("接触器状态报文", "车辆充电回路接触器状态报文")]
        X6 = 0x06,
        [PgiTypeTitle("电子锁状态报文", "充电机电子锁状态报文")]
        X7 = 0x07,
        [PgiTypeTitle("唤醒报文", "充电机唤醒报文")]
        X8 = 0x08,
        [PgiTypeTitle("唤醒报文", "车辆唤醒报文")]
        X9 = 0x09, 
        [PgiTypeTitle("功能协商", "充电机支持功能")]
        B1 = 0x11,
        [PgiTypeTitle("功能协商", "车辆功能协商确认结果报文")]
        B2 = 0x12,
        /// <summary>
        /// In this enum the group titles carry the FDC value, so C1/C2 (FDC=1) and C3/C4 (FDC=2)
        /// form two groups even though they share the 0x2_ range.
        /// </summary>
        [PgiTypeTitle("充电模式参数配置FDC=1", "充电机充电参数报文（FDC=1）")]
        C1 = 0x21,
        [PgiTypeTitle("充电模式参数配置FDC=1", "车辆充电参数报文（FDC=1）")]
        C2 = 0x22,
        [PgiTypeTitle("V2G模式参数配置FDC=2", "充电机充放电参数报文（FDC=2）")]
        C3 = 0x23,
        [PgiTypeTitle("V2G模式参数配置FDC=2", "车辆充放电参数报文（FDC=2）")]
        C4 = 0x24,
        [PgiTypeTitle("扫码/刷卡FDC=1", "充电机鉴权参数报文（FDC=1）")]
        D1 = 0x31,
        [PgiTypeTitle("扫码/刷卡FDC=1", "车辆鉴权等待报文（FDC=1）")]
        D2 = 0x32,
        [PgiTypeTitle("扫码/刷卡FDC=1", "鉴权结果（FDC=1）")]
        D3 = 0x33,
        [PgiTypeTitle("VIN鉴权FDC=2", "车辆鉴权参数报文（FDC=2）")]
        D4 = 0x34,
        [PgiTypeTitle("VIN鉴权FDC=2", "鉴权结果（FDC=2）")]
        D5 = 0x35,
        [PgiTypeTitle("VIN鉴权FDC=2", "重新鉴权请求（FDC=2）")]
        D6 = 0x36,
        [PgiTypeTitle("云端鉴权 -桩识别码FDC=3", "车辆鉴权参数报文（FDC=3）")]
        D7 = 0x37,
        [PgiTypeTitle("云端鉴权 -桩识别码FDC=3", "充电机鉴权参数报文（FDC=3）")]
        D8 = 0x38,
        [PgiTypeTitle("云端鉴权 -桩识别码FDC=3", "鉴权结果（FDC=3）")]
        D9 = 0x39,
        [PgiTypeTitle("云端鉴权 -桩识别码FDC=3", "重新鉴权请求（FDC=3）")]
        D10 = 0x3a,
        [PgiTypeTitle("车辆定义预约开始时间FDC=1", "充电机直流预约充电信息报文（FDC=1）")]
        E1 = 0x41,
        [PgiTypeTitle("车辆定义预约开始时间FDC=1", "充电机直流预约充电确认报文（FDC=1）")]
        E2 = 0x42,
        [PgiTypeTitle("车辆定义预约开始时间FDC=1", "车辆直流预约充电信息报文（FDC=1）")]
        E3 = 0x43,
        [PgiTypeTitle("车辆定义预约开始时间FDC=1", "车辆直流预约充电协商报文（FDC=1）")]
        E4 = 0x44,
        [PgiTypeTitle("输出回路检测通用FDC=1", "充电机检测信息报文（FDC=1）")]
        F1 = 0x51,
        [PgiTypeTitle("输出回路检测通用FDC=1", "车辆检测信息报文（FDC=1）")]
        F2 = 0x52,
        [PgiTypeTitle("供电模式通用FDC=1", "充电机供电状态报文（FDC=1）")]
        G1 = 0x61,
        [PgiTypeTitle("供电模式通用FDC=1", "车辆供电状态报文（FDC=1）")]
        G2 = 0x62,
        [PgiTypeTitle("供电模式通用FDC=1", "车辆供电需求报文（FDC=1）")]
        G3 = 0x63,
        [PgiTypeTitle("供电模式通用FDC=1", "充电机动态输出能力报文（FDC=1）")]
        G4 = 0x64,
        [PgiTypeTitle("供电模式通用FDC=1", "车辆供电完成报文（FDC=1）")]
        G5 = 0x65,
        [PgiTypeTitle("充电模式预充及能量传输FDC=1", "充电机就绪状态报文（FDC=1）")]
        H1 = 0x71,
        [PgiTypeTitle("充电模式预充及能量传输FDC=1", "车辆就绪状态报文（FDC=1）")]
        H2 = 0x72,
        [PgiTypeTitle("充电模式预充及能量传输FDC=1", "车辆充电需求报文（FDC=1）")]
        H3 = 0x73,
        [PgiTypeTitle("充电模式预充及能量传输FDC=1", "车辆充电基本信息报文（FDC=1）")]
        H4 = 0x74,
        [PgiTypeTitle("充电模式预充及能量传输FDC=1", "充电机动态输出能力报文（FDC=1）")]
        H5 = 0x75,
        [PgiTypeTitle("充电模式预充及能量传输FDC=1", "充电机充电基本信息（FDC=1）")]
        H6 = 0x76,
        /// <summary>
        /// H7 to H14 continue the 0x7_ run for the FDC=2 messages up to 0x7e, while the other
        /// namespaces start their FDC=2 H messages at 0x81, so H10 is 0x7a here but 0x81 there.
        /// </summary>
        [PgiTypeTitle("V2G模式预充及能量传输FDC=2", "充电机就绪状态报文（FDC=2）")]
        H7 = 0x77,
        [PgiTypeTitle("V2G模式预充及能量传输FDC=2", "车辆就绪状态报文（FDC=2）")]
        H8 = 0x78,
        [PgiTypeTitle("V2G模式预充及能量传输FDC=2", "充电机放电需求报文（FDC=2）")]
        H9 = 0x79,
        [PgiTypeTitle("V2G模式预充及能量传输FDC=2", "车辆动态输出能力报文（FDC=2）")]
        H10 = 0x7a,
        [PgiTypeTitle("V2G模式预充及能量传输FDC=2", "车辆充电需求报文（FDC=2）")]
        H11 = 0x7b,
        [PgiTypeTitle("V2G模式预充及能量传输FDC=2", "充电机动态输出能力报文（FDC=2）")]
        H12 = 0x7c,
        [PgiTypeTitle("V2G模式预充及能量传输FDC=2", "车辆充放电基本信息报文（FDC=2）")]
        H13 = 0x7d,
        [PgiTypeTitle("V2G模式预充及能量传输FDC=2", "充电机充放电基本信息报文（FDC=2）")]
        H14 = 0x7e,
        /// <summary>
        /// The end group jumps from 0x7e to 0x91, so no member uses 0x8_ in this enum.
        /// </summary>
        [PgiTypeTitle("充电结束通用FDC=1", "充电机允许粘连检测报文（FDC=1）")]
        I1 = 0x91,
        [PgiTypeTitle("充电结束通用FDC=1", "车辆粘连检测报文（FDC=1）")]
        I2 = 0x92,
        [PgiTypeTitle("充电结束通用FDC=1", "充电机统计报文（FDC=1）")]
        I3 = 0x93,
        [PgiTypeTitle("充电结束通用FDC=1", "车辆统计报文（FDC=1）")]
        I4 = 0x94,
    }
}
