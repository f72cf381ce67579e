namespace Brinofen.Pvc.Parameter.Core
{
    /// <summary>
    /// The slots of the contact (RC_) and grid (RG_) resistances, front (F) and rear (R). The
    /// numbers are array indexes and are saved with the results; RG_R_34 is the last slot.
    /// </summary>
    public enum ResistanceIndex
    {
        RC_F_0 = 2,
        RC_F_1 = 3,
        RC_F_2 = 4,
        RC_F_3 = 5,
        RC_F_4 = 6,
        RC_R_0 = 7,
        RC_R_1 = 8,
        RC_R_2 = 9,
        RC_R_3 = 10,
        RC_R_4 = 11,
        RG_F_01 = 12,
        RG_F_02 = 13,
        RG_F_03 = 14,
        RG_F_04 = 15,
        RG_F_12 = 16,
        RG_F_13 = 17,
        RG_F_14 = 18,
        RG_F_23 = 19,
        RG_F_24 = 20,
        RG_F_34 = 21,
        RG_R_01 = 22,
        RG_R_02 = 23,
        RG_R_03 = 24,
        RG_R_04 = 25,
        RG_R_12 = 26,
        RG_R_13 = 27,
        RG_R_14 = 28,
        RG_R_23 = 29,
        RG_R_24 = 30,
        RG_R_34 = 31
    }
}
