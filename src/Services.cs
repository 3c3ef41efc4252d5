/*
 * Static shortcuts to the game's services, re-read on every access with nothing cached here. Seven
 * return a service's own singleton Instance. ScreenService, CommonContentService and
 * StorageDeviceService are read from ComponentManagerService.Instance, so they return whatever
 * that manager currently holds.
 */
namespace GARTAREN.Roguelike {
  public static class Services {
    public static InputService InputService { get { return GARTAREN.Roguelike.InputService.Instance; } }
    public static CameraService CameraService { get { return GARTAREN.Roguelike.CameraService.Instance; } }
    public static GameTimeService GameTimeService { get { return GARTAREN.Roguelike.GameTimeService.Instance; } }
    /// <summary>
    /// This and the next two properties go through the component manager rather than a singleton on
    /// the service type.
    /// </summary>
    public static ScreenService ScreenService { get { return ComponentManagerService.Instance.ScreenService; } }
    public static CommonContentService CommonContentService { get { return ComponentManagerService.Instance.CommonContentService; } }
    public static StorageDeviceService StorageDeviceService { get { return ComponentManagerService.Instance.StorageDeviceService; } }
    public static BuyGameService BuyGameService { get { return GARTAREN.Roguelike.BuyGameService.Instance; } }
    public static PresenceService PresenceService { get { return GARTAREN.Roguelike.PresenceService.Instance; } }
    public static MonsterFactoryService MonsterFactoryService { get { return GARTAREN.Roguelike.MonsterFactoryService.Instance; } }
    public static ConnectControllerService ConnectControllerService { get { return GARTAREN.Roguelike.ConnectControllerService.Instance; } }
  }
}
