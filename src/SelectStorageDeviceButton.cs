/*
 * A button that has the storage service select a device when chosen, before the base selection
 * step.
 */
namespace GARTAREN.Roguelike
{
	public sealed class SelectStorageDeviceButton : Button
	{
		public SelectStorageDeviceButton()
			: base("Select Storage Device")
		{
		}

		protected override void OnSelected()
		{
			Services.StorageDeviceService.SelectStorageDevice();
			base.OnSelected();
		}
	}
}
