namespace GARTAREN.Roguelike {
  public static class Services {
    public static InputService InputService { get { return GARTAREN.Roguelike.InputService.Instance; } }
    public static CameraService CameraService { get { return GARTAREN.Roguelike.CameraService.Instance; } }
  }
}
