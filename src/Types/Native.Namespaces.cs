// Namespaces that the code imports and that hold no type of their own yet.

namespace Common { }
namespace DrariVio.Omega.XML { }
namespace MachineLanguage { }
