// Namespaces that files of the game name only in using directives.
namespace GARTAREN.Framework { }
namespace GARTAREN.GamerServices.TeamProgression { }
namespace GARTAREN.M { }
namespace GARTAREN.Roguelike.Menu { }
namespace GARTAREN.Roguelike.Serialization { }
namespace GARTAREN.X { }
namespace GARTAREN.X.FadeContent { }
namespace GARTAREN.X.MenuSystem { }
namespace GARTAREN.X.SimpleStringBuilder { }
namespace GARTAREN.X.SkinnedModel { }
namespace GARTAREN.X.SkinnedModel.Physics { }
namespace GARTAREN.X.SkinnedModelTypes { }
namespace SkinnedModel { }
namespace Xbox.Graphics { }
namespace Xbox.System { }
