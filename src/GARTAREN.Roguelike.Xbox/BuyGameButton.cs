namespace GARTAREN.Roguelike
{
	public sealed class BuyGameButton : Button
	{
	}
}
