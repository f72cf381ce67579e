/*
 * Names the fifteen Order values from Q1 to CR, with explicit numbers 0 to 14.
 */
namespace Brinofen.Pvc.Parameter.Result
{
    public enum Order
    {
        Q1 = 0,
        Q1F2 = 1,
        Q1F3 = 2,
        Q1R1 = 3,
        Q1R2 = 4,
        Q1R3 = 5,
        Q2 = 6,
        Q3H = 7,
        Q3HR = 8,
        Q3L = 9,
        Q1SunsVoc = 10,
        GF = 11,
        GR = 12,
        CF = 13,
        CR = 14
    }
}
