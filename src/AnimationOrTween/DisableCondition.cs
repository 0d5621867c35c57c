namespace AnimationOrTween
{
    /// <summary>
    /// Tween completion conditions
    /// </summary>
    public enum DisableCondition
    {
        /// <summary>
        /// Do not disable the object
        /// </summary>
        DoNotDisable = 0,

        /// <summary>
        /// Disable after a forward play sequence
        /// </summary>
        DisableAfterForward = 1,

        /// <summary>
        /// Disable after a reverse play sequence
        /// </summary>
        DisableAfterReverse = -1
    }
}
