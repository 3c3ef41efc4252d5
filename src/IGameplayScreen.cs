namespace GARTAREN.Roguelike
{
	/// <summary>
	/// Marks the screen that plays a stage.
	/// </summary>
	public interface IGameplayScreen
	{
	}
}
