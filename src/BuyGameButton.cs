namespace GARTAREN.Roguelike
{
	public sealed class BuyGameButton : Button
	{
		public BuyGameButton()
			: base("Buy Game")
		{
		}

		/// <summary>
		/// Only a game that is not bought offers to buy it.
		/// </summary>
		public override bool IsVisible { get { return BuyGameService.Instance.IsTrialMode; } }

		/// <summary>
		/// The purchase screen is added before Selected is raised, so handlers run with the screen
		/// already present.
		/// </summary>
		protected override void OnSelected()
		{
			ComponentManagerService.Instance.AddComponent(new BuyGameScreen());
			base.OnSelected();
		}
	}
}
