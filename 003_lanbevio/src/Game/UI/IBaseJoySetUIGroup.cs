namespace Game.UI
{
	/// <summary>
	/// Marks the on-screen control layouts (JoySetUIGroup1 to 3). JoystickConnecter reaches each
	/// layout through its own class, so nothing is called through this interface.
	/// </summary>
	public interface IBaseJoySetUIGroup
	{
	}
}
