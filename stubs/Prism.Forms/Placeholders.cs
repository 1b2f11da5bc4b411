// Part of the Prism stand-in: namespaces that 001 imports but takes no type from.
namespace Prism.AppModel { internal static class Placeholder { } }
namespace Prism.Common { internal static class Placeholder { } }
namespace Prism.Events { internal static class Placeholder { } }
namespace Prism.Services { internal static class Placeholder { } }
namespace Prism.Services.Dialogs { internal static class Placeholder { } }
