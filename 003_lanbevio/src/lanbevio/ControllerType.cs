namespace lanbevio
{
	/// <summary>
	/// Modes for JoystickConnecter.setController: 0 spectator, 1 seeker, 2 hider, 3 locked hider.
	/// </summary>
	public static class ControllerType
	{
		public const int Spec = 0;
		public const int Attack = 1;
	}
}
