// Stand-in for the XNA Framework 4.0 (see Game.cs): only the members that the project calls.
namespace Microsoft.Xna.Framework
{
    public class GameTime
    {
    }
}
