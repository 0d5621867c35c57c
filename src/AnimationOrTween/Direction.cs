namespace AnimationOrTween
{
    /// <summary>
    /// Tween's play direction.
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// Animate in the reverse direction.
        /// </summary>
        Reverse = -1,

        /// <summary>
        /// Animate either forward or reverse depending on which direction the tween
        /// is currently not in (E.g. if a tween is playing forward then Toggle causes it to play in reverse).
        /// </summary>
        Toggle = 0,

        /// <summary>
        /// Animate in the forward direction.
        /// </summary>
        Forward = 1
    }
}
