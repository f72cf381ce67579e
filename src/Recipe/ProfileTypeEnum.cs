namespace Brinofen.Pvc.Parameter.Recipe
{
    /// <summary>
    /// Numbering starts at 1, so a default of 0 matches no defined profile.
    /// </summary>
    public  enum ProfileTypeEnum
    {
        /// <summary>
        /// u-shape profile.
        /// </summary>
        Plateau = 1,
        /// <summary>
        /// step -profile
        /// </summary>
        Step2 = 2,
        Step3 = 3,
    }
}
