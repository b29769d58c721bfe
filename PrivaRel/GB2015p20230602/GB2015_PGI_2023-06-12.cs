/*
 * Defines two enums for the GB2015p20230602 namespace. MsgType is a small sequential set starting
 * at Undefine = 0. PgiType numbers each message kind and tags it with a PgiTypeTitle holding a
 * section-wide group title and a per-message title. Its positive codes keep the group in the high
 * hex nibble (X 0x0_, B 0x1_ through I 0x9_) and a running count in the low nibble, with H split
 * into 0x71–0x79 for FDC=1 and 0x81–0x8b for FDC=2. Negative values are held by Undefine and the
 * two version negotiation members.
 */
using PrivaRel.GB2015pInterface;

namespace PrivaRel.GB2015p20230602
{
    /// <summary>
    /// Members after Undefine take implicit values 1 to 9 in declaration order (SeccVersion = 1,
    /// EvccVersion = 2, URM = 9), so inserting or reordering a member renumbers every one after it.
    /// </summary>
    public enum MsgType
    {
        Undefine = 0,
        SeccVersion,
        EvccVersion,
        LM,
        LM_ACK,
        LM_NACK,
        LM_EndofACK,
        RM,
        RM_ACK,
        URM,
    }

    /// <summary>
    /// Unlike MsgType, Undefine here is -1 and no member is 0, so an uninitialized PgiType field
    /// holds 0, which matches no member.
    /// </summary>
    public enum PgiType
    {
        /*************************************
         * 版本协商
         *************************************/
        [PgiTypeTitle("Undefine", "Undefine")]
        Undefine = -1,
        /// <summary>
        /// Ver1 = -2 and Ver2 = -3 stay below zero, so they cannot collide with any hex message
        /// code.
        /// </summary>
        [PgiTypeTitle("版本协商", "充电机版本协商")]
        Ver1 = -02,
        [PgiTypeTitle("版本协商", "车辆版本协商")]
        Ver2 = -03,


        /*************************************
         * 公共报文
         *************************************/
        [PgiTypeTitle("公共报文", "阶段请求报文")]
        X1 = 0x01,
        [PgiTypeTitle("公共报文", "车辆确认结果报文")]
        X2 = 0x02,
        [PgiTypeTitle("公共报文", "充电机中止报文")]
        X3 = 0x03,
        [PgiTypeTitle("公共报文", "车辆中止报文")]
        X4 = 0x04,
        [PgiTypeTitle("公共报文", "直流供电回路接触器状态报文")]
        X5 = 0x05,
        [PgiTypeTitle("公共报文", "车辆充电回路接触器状态报文")]
        X6 = 0x06,
        [PgiTypeTitle("公共报文", "充电机电子锁状态报文")]
        X7 = 0x07,
        [PgiTypeTitle("公共报文", "充电机唤醒报文")]
        X8 = 0x08,
        [PgiTypeTitle("公共报文", "车辆唤醒报文")]
        X9 = 0x09, 


        /*************************************
         * 功能协商
         *************************************/
        [PgiTypeTitle("功能协商", "充电机支持功能报文")]
        B1 = 0x11,
        [PgiTypeTitle("功能协商", "车辆功能协商确认结果报文")]
        B2 = 0x12,


        /*************************************
         * 参数配置
         *************************************/
        [PgiTypeTitle("参数配置", "充电机充电参数报文（FDC=1）")]
        C1 = 0x21,
        /// <summary>
        /// Group titles here name only the stage, with the FDC variant shown only in the message
        /// title, so C1 to C4 share one group.
        /// </summary>
        [PgiTypeTitle("参数配置", "车辆充电参数报文（FDC=1）")]
        C2 = 0x22,
        [PgiTypeTitle("参数配置", "充电机充放电参数报文（FDC=2）")]
        C3 = 0x23,
        [PgiTypeTitle("参数配置", "车辆充放电参数报文（FDC=2）")]
        C4 = 0x24,


        /*************************************
         * 鉴权
         *************************************/
        [PgiTypeTitle("鉴权", "充电机鉴权参数报文（FDC=1）")]
        D1 = 0x31,
        [PgiTypeTitle("鉴权", "车辆鉴权等待报文（FDC=1）")]
        D2 = 0x32,
        [PgiTypeTitle("鉴权", "鉴权结果报文（FDC=1）")]
        D3 = 0x33,
        [PgiTypeTitle("鉴权", "车辆鉴权参数报文（FDC=2）")]
        D4 = 0x34,
        [PgiTypeTitle("鉴权", "鉴权结果报文（FDC=2）")]
        D5 = 0x35,
        [PgiTypeTitle("鉴权", "重新鉴权请求报文（FDC=2）")]
        D6 = 0x36,
        [PgiTypeTitle("鉴权", "车辆鉴权参数报文（FDC=3）")]
        D7 = 0x37,
        [PgiTypeTitle("鉴权", "充电机鉴权参数报文（FDC=3）")]
        D8 = 0x38,
        [PgiTypeTitle("鉴权", "鉴权结果报文（FDC=3）")]
        D9 = 0x39,
        [PgiTypeTitle("鉴权", "重新鉴权请求报文（FDC=3）")]
        D10 = 0x3a,


        /*************************************
         * 预约
         *************************************/
        [PgiTypeTitle("预约", "充电机预约充电信息报文（FDC=1）")]
        E1 = 0x41,
        /// <summary>
        /// E2 is the vehicle reservation information and E3 the charger confirmation, whereas in
        /// GB2015p20221219 0x42 is the charger confirmation, so the same value names a different
        /// message in the two namespaces.
        /// </summary>
        [PgiTypeTitle("预约", "车辆预约充电信息报文（FDC=1）")]
        E2 = 0x42,
        [PgiTypeTitle("预约", "充电机预约充电确认报文（FDC=1）")]
        E3 = 0x43,
        [PgiTypeTitle("预约", "车辆预约充电协商报文（FDC=1）")]
        E4 = 0x44,


        /*************************************
         * 输出回路检测
         *************************************/
        [PgiTypeTitle("输出回路检测", "充电机检测信息报文（FDC=1）")]
        F1 = 0x51,
        [PgiTypeTitle("输出回路检测", "检测确认报文（FDC=1）")]
        F2 = 0x52,


        /*************************************
         * 供电模式
         *************************************/
        [PgiTypeTitle("供电模式", "充电机供电状态报文（FDC=1）")]
        G1 = 0x61,
        [PgiTypeTitle("供电模式", "车辆供电状态报文（FDC=1）")]
        G2 = 0x62,
        [PgiTypeTitle("供电模式", "车辆供电需求报文（FDC=1）")]
        G3 = 0x63,
        [PgiTypeTitle("供电模式", "充电机动态输出能力报文（FDC=1）")]
        G4 = 0x64,
        [PgiTypeTitle("供电模式", "车辆供电完成报文（FDC=1）")]
        G5 = 0x65,
        /// <summary>
        /// G6 = 0x66 has no counterpart in the PgiType of GB2015p20221219.
        /// </summary>
        [PgiTypeTitle("供电模式", "充电机供电基本信息报文（FDC=1）")]
        G6 = 0x66,


        /*************************************
         * 预充及能量传输
         *************************************/
        [PgiTypeTitle("预充及能量传输", "充电机就绪状态报文（FDC=1）")]
        H1 = 0x71,
        [PgiTypeTitle("预充及能量传输", "车辆就绪状态报文（FDC=1）")]
        H2 = 0x72,
        [PgiTypeTitle("预充及能量传输", "车辆充电需求报文（FDC=1）")]
        H3 = 0x73,
        [PgiTypeTitle("预充及能量传输", "车辆充电基本信息报文（FDC=1）")]
        H4 = 0x74,
        [PgiTypeTitle("预充及能量传输", "充电机动态输出能力报文（FDC=1）")]
        H5 = 0x75,
        [PgiTypeTitle("预充及能量传输", "充电机充电基本信息（FDC=1）")]
        H6 = 0x76,
        [PgiTypeTitle("预充及能量传输", "车辆充电电池基本信息（FDC=1）")]
        H7 = 0x77,
        [PgiTypeTitle("预充及能量传输", "充电机暂停报文（FDC=1）")]
        H8 = 0x78,
        [PgiTypeTitle("预充及能量传输", "车辆暂停报文（FDC=1）")]
        H9 = 0x79,
        /// <summary>
        /// FDC=2 H messages restart at 0x81 instead of continuing at 0x7a, which leaves 0x7a to
        /// 0x80 unused; H10 is therefore 0x81 here but 0x7a in GB2015p20221219.
        /// </summary>
        [PgiTypeTitle("预充及能量传输", "充电机就绪状态报文（FDC=2）")]
        H10 = 0x81,
        [PgiTypeTitle("预充及能量传输", "车辆就绪状态报文（FDC=2）")]
        H11 = 0x82,
        [PgiTypeTitle("预充及能量传输", "充电机放电需求报文（FDC=2）")]
        H12 = 0x83,
        [PgiTypeTitle("预充及能量传输", "车辆动态输出能力报文（FDC=2）")]
        H13 = 0x84,
        [PgiTypeTitle("预充及能量传输", "车辆充电需求报文（FDC=2）")]
        H14 = 0x85,
        [PgiTypeTitle("预充及能量传输", "充电机动态输出能力报文（FDC=2）")]
        H15 = 0x86,
        [PgiTypeTitle("预充及能量传输", "车辆充放电基本信息报文（FDC=2）")]
        H16 = 0x87,
        [PgiTypeTitle("预充及能量传输", "充电机充放电基本信息报文（FDC=2）")]
        H17 = 0x88,
        [PgiTypeTitle("预充及能量传输", "车辆充放电电池基本信息（FDC=2）")]
        H18 = 0x89,
        [PgiTypeTitle("预充及能量传输", "充电机暂停报文（FDC=2）")]
        H19 = 0x8a,
        [PgiTypeTitle("预充及能量传输", "车辆暂停报文（FDC=2）")]
        H20 = 0x8b,


        /*************************************
         * 结束
         *************************************/
        [PgiTypeTitle("结束", "车辆粘连检测报文（FDC=1）")]
        I1 = 0x91,
        /// <summary>
        /// Relative to GB2015p20221219, the I1 and I2 titles are swapped: here 0x91 is the vehicle
        /// sticking check and 0x92 the charger permission for it.
        /// </summary>
        [PgiTypeTitle("结束", "充电机允许粘连检测报文（FDC=1）")]
        I2 = 0x92,
        [PgiTypeTitle("结束", "充电机统计报文（FDC=1）")]
        I3 = 0x93,
        [PgiTypeTitle("结束", "车辆统计报文（FDC=1）")]
        I4 = 0x94,
    }
}
