namespace AnimationOrTween
{
	// Direction in which an animation or tween plays
	public enum Direction
	{
		/// <summary>
		/// The sign gives the direction: -1 back, 1 forward, 0 flips the current one.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	// When to disable the target after playing
	public enum DisableCondition
	{
		/// <summary>
		/// Uses the same -1/0/1 values as Direction.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	// What to do with a disabled target before playing
	public enum EnableCondition
	{
		/// <summary>
		/// Values are explicit; keep them stable if members are added.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}

	// Event that starts the animation or tween
	public enum Trigger
	{
		OnClick = 0,
		OnHover = 1,
		OnPress = 2,
		OnHoverTrue = 3,
		OnHoverFalse = 4,
		OnPressTrue = 5,
		OnPressFalse = 6,
		OnActivate = 7,
		OnActivateTrue = 8,
		OnActivateFalse = 9,
		OnDoubleClick = 10,
		OnSelect = 11,
		OnSelectTrue = 12,
		OnSelectFalse = 13,
	}
}
