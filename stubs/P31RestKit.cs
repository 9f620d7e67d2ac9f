// Stand-in for the P31RestKit library: GameCommonStruct imports these namespaces and uses nothing
// from them, so they are declared empty.
namespace P31RestKit { }
namespace P31RestKit.LitJson { }
namespace P31RestKit.MiniJSON { }
