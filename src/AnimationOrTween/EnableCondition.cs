namespace AnimationOrTween
{
	/// <summary>
	/// What to do if an object is activated while the tween group's disable condition is set to anything other than DoNotDisable.
	/// </summary>
	public enum EnableCondition
	{
		/// <summary>
		/// Do not do anything. Leave it as is: if the tween is in a DisableAfterReverse state, do not play it in forward direction.
		/// </summary>
		DoNothing,
		
		/// <summary>
		/// Enable the tween group, set the direction to forward, then tween normally.
		/// Note that the tween may not animate visibly unless the UI widget is in the appropriate state or has started disabled.
		/// </summary>
		EnableThenPlay,
		
		/// <summary>
		/// Don't check or care about the animation condition: tween the object no matter what.
		/// </summary>
		IgnoreDisabledState
	}
}
