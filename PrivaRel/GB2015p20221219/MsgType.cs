namespace PrivaRel.GB2015p20221219
{
    /// <summary>
    /// These numeric values match PrivaRel.CHAOJI.MsgType one for one. Change both together.
    /// </summary>
    public enum MsgType
    {
        Undefine = 0,
        SeccVersion = 1,
        EvccVersion = 2,
        LM = 3,
        LM_ACK = 4,
        LM_NACK = 5,
        LM_EndofACK = 6,
        RM = 7,
        RM_ACK = 8,
        URM = 9
    }
}
