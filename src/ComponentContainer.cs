/*
 * Lets a component own child components and passes each lifecycle call to them, children first and
 * then the container's own base behavior. The per-frame calls walk a copy of the list, so children
 * may add or remove components mid-pass; Initialize and Uninitialize walk the list itself, so it
 * must not change during them.
 */
using System.Collections.Generic;

namespace GARTAREN.Roguelike
{
	/// <summary>
	/// A component that holds child components and passes each of its calls on to them.
	/// </summary>
	public abstract class ComponentContainer : Component
	{
		private readonly List<Component> _components = new List<Component>();

		public List<Component> Components
		{
			get { return _components; }
		}

		public override void Initialize()
		{
			foreach (Component component in _components)
			{
				component.Initialize();
			}
			base.Initialize();
		}

		public override void HandleInput()
		{
			// The copy is fixed before the loop: a component added now is first called next frame,
			// and one removed now is still called this frame.
			foreach (Component component in _components.ToArray())
			{
				component.HandleInput();
			}
			base.HandleInput();
		}

		public override void UpdateModel()
		{
			foreach (Component component in _components.ToArray())
			{
				component.UpdateModel();
			}
			base.UpdateModel();
		}

		public override void UpdateViewModel()
		{
			foreach (Component component in _components.ToArray())
			{
				component.UpdateViewModel();
			}
			base.UpdateViewModel();
		}

		public override void DrawView()
		{
			foreach (Component component in _components.ToArray())
			{
				component.DrawView();
			}
			base.DrawView();
		}

		public override void Uninitialize()
		{
			foreach (Component component in _components)
			{
				component.Uninitialize();
			}
			base.Uninitialize();
		}
	}
}
