using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;

namespace GARTAREN.Roguelike
{
	public sealed partial class ComponentManagerService : DrawableGameComponent
	{
		#region Public Constructors and Destructors
		/// <summary>
		/// Creates the services that have no Instance of their own; Initialize initializes all of them and adds LogoScreen.
		/// </summary>
		public ComponentManagerService(Game game)
			: base(game)
		{
			// Instance stays null until the game constructs this component.
			_instance = this;
			_screenService = new ScreenService();
			_commonContentService = new CommonContentService();
			_storageDeviceService = new StorageDeviceService();
		}
		#endregion

		#region Public Methods
		public override void Initialize()
		{
			base.Initialize();
			_spriteBatch = new SpriteBatch(GraphicsDevice);
			// This order is the order in which services get their per-frame calls, and every
			// service runs before any component.
			_services = new Component[]
			{
				GameTimeService.Instance, InputService.Instance, _screenService, _commonContentService, _storageDeviceService,
				BuyGameService.Instance, PresenceService.Instance, MonsterFactoryService.Instance,
				ConnectControllerService.Instance, CameraService.Instance
			};
			foreach (Component service in _services)
			{
				service.Initialize();
			}
			// Added only after every service is initialized, because AddComponent initializes the
			// screen at once.
			AddComponent(new LogoScreen());
		}

		/// <summary>
		/// One frame: the services and then the components (bottom to top) get HandleInput, UpdateModel and UpdateViewModel;
		/// of the components only the top-most one whose DoesHandleInput is set gets HandleInput.
		/// While paused, only services and components whose IgnorePause is set run.
		/// </summary>
		public override void Update(GameTime gameTime)
		{
			// Set first so every service and component reads this frame's time.
			GameTimeService.Instance.SetUpdateGameTime(gameTime);

			foreach (Component service in _services)
			{
				if (IsRunning(service))
				{
					service.HandleInput();
				}
			}
			// Only the top-most component with DoesHandleInput is considered. If it is paused and
			// does not ignore pause, no component gets input this frame, even if a lower one is
			// running.
			Component inputComponent = _components.FindLast(component => component.DoesHandleInput);
			if (inputComponent != null && IsRunning(inputComponent))
			{
				inputComponent.HandleInput();
			}

			// RunningComponents is rebuilt before each pass. A component removed during
			// UpdateModel gets no UpdateViewModel, and a pause change takes effect before the next
			// pass.
			foreach (Component component in RunningComponents())
			{
				component.UpdateModel();
			}
			foreach (Component component in RunningComponents())
			{
				component.UpdateViewModel();
			}

			base.Update(gameTime);
		}

		/// <summary>
		/// Adds the component on top and initializes it.
		/// </summary>
		public void AddComponent(Component component)
		{
			// Added before Initialize, so the component is already in Components while it
			// initializes.
			_components.Add(component);
			component.Initialize();
		}

		/// <summary>
		/// Removes the component, uninitializes it and tells it that it was removed.
		/// </summary>
		public void RemoveComponent(Component component)
		{
			// A component that is not in the list is still uninitialized and notified.
			_components.Remove(component);
			component.Uninitialize();
			component.OnComponentRemoved();
		}
        #endregion

        #region Infrastructure
        #region Public Properties
        public string GameName
		{
			get {return "FritterAndWasteSave";}
		}

		public string ContentRootDirectory
		{
			get {return "Content";}
		}

		public static ComponentManagerService Instance
		{
			get {return _instance;}
		}

		/// <summary>
		/// The components, bottom to top.
		/// </summary>
		public List<Component> Components
		{
			get {return _components;}
		}

		public bool IsPaused { get; set; }

		/// <summary>
		/// The sprite batch the components draw their text and sprites with (each between its own Begin and End).
		/// </summary>
		public SpriteBatch SpriteBatch
		{
			get {return _spriteBatch;}
		}

		public ScreenService ScreenService
		{
			get {return _screenService;}
		}

		public CommonContentService CommonContentService
		{
			get {return _commonContentService;}
		}

		public StorageDeviceService StorageDeviceService
		{
			get {return _storageDeviceService;}
		}
		#endregion Public Properties
		#region Fields
		private static ComponentManagerService _instance;
		private readonly List<Component> _components = new List<Component>();
		private readonly ScreenService _screenService;
		private readonly CommonContentService _commonContentService;
		private readonly StorageDeviceService _storageDeviceService;
		private Component[] _services;
		private SpriteBatch _spriteBatch;
		#endregion Fields

		#region Public Methods

		/// <summary>
		/// Draw does not look at IsPaused, so paused components are still drawn.
		/// </summary>
		public override void Draw (GameTime gameTime)
		{
			DrawComponents();
            base.Draw(gameTime);
        }
        #endregion Public Methods

		#region Private Methods
		private bool IsRunning(Component component)
		{
			// With IsPaused false, everything runs; while paused, only IgnorePause components run.
			return !IsPaused || component.IgnorePause;
		}

		/// <summary>
		/// The services, then the components bottom to top, that run this frame.
		/// </summary>
		private List<Component> RunningComponents()
		{
			List<Component> components = new List<Component>(_services);
			components.AddRange(_components);
			return components.FindAll(IsRunning);
		}

		/// <summary>
		/// Draws the components bottom to top, leaving out those a full-screen component above covers.
		/// </summary>
		private void DrawComponents()
		{
			// Cleared every frame because the drawn components need not fill the screen.
			GraphicsDevice.Clear(Color.Black);
			bool isCovered = false;
			// Walks top to bottom, so a component is covered only by full-screen components above
			// it, never by itself. Example: [A, B full, C] leaves A covered and draws B and C.
			for (int i = _components.Count - 1; i >= 0; i--)
			{
				_components[i].IsFullyCoveredByOtherScreen = isCovered;
				isCovered |= _components[i].IsFullScreen;
			}
			// Snapshot, so DrawView may change the component list.
			foreach (Component component in _components.ToArray())
			{
				if (!component.IsFullyCoveredByOtherScreen)
				{
					component.DrawView();
				}
			}
		}
		#endregion Private Methods
		#endregion
	}
}
