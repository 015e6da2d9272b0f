namespace AnimationOrTween
{
    /// <summary>
    /// Direction in which an animation or tween is played.
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// Sign gives the play direction, and 0 flips the current one.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    /// <summary>
    /// Whether the target gets disabled when playback finishes.
    /// </summary>
    public enum DisableCondition
    {
        /// <summary>
        /// Values match Direction's signs: -1 for reverse and 1 for forward.
        /// </summary>
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    /// <summary>
    /// How a disabled target is handled when playback starts.
    /// </summary>
    public enum EnableCondition
    {
        /// <summary>
        /// Unity stores enum fields as ints, so these numbers must not change.
        /// </summary>
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2,
    }
}
