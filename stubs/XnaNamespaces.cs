// Stands in for three XNA 4.0 namespaces that MonoGame lacks: the screens name them in using
// lines and use nothing in them.
namespace Microsoft.Xna.Framework.GamerServices { }
namespace Microsoft.Xna.Framework.Net { }
namespace Microsoft.Xna.Framework.Storage { }
