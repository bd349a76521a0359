// Stand-in for the 3D engine's managed wrappers: namespaces of the engine's other assemblies that
// the editor imports without naming anything in them.
namespace MovieEngine { internal static class Namespace { } }
namespace MovieEngine.Component { internal static class Namespace { } }
namespace MovieEngineLib { internal static class Namespace { } }
namespace MovieEngineController { internal static class Namespace { } }
namespace KEngine { internal static class Namespace { } }
namespace MPV12 { internal static class Namespace { } }
