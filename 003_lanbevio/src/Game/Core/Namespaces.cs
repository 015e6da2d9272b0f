// Namespaces the scripts name in using lines only; nothing of them is used.
namespace Foundation { }
namespace Foundation.Tasks { }
namespace Game.Message { }
namespace Game.Period { }
namespace Game.Channel { }
namespace Game.ItemSpace { }
namespace Game.Time { }
namespace Game.Variable { }
namespace Utility { }
namespace PublicSys { }
namespace PublicSysData { }
namespace MyNet { }
namespace NetGame { }
