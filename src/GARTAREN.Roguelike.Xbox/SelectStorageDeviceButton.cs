namespace GARTAREN.Roguelike
{
	public sealed class SelectStorageDeviceButton : Button
	{
	}
}
