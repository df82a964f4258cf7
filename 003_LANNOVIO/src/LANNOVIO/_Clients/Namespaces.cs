// Namespaces that the code imports but that hold no type of their own.
namespace LANNOVIO.Common { }
namespace LANNOVIO._Clients._RestSharp.Dispatch { }
namespace LANNOVIO._Clients._RestSharp.GPInterface { }
namespace LANNOVIO._Clients._RestSharp.Controls { }
