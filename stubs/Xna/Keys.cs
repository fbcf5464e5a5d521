// Stand-in for the XNA Framework 4.0 (see Game.cs): only the members that the project calls.
namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// XNA's key values, which are Windows Forms' key codes.
    /// </summary>
    public enum Keys
    {
        Back = 8,
        Enter = 13,
        Escape = 27,
        Space = 32,
        D0 = 48, D1, D2, D3, D4, D5, D6, D7, D8, D9,
        A = 65, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        LeftShift = 160,
        RightShift = 161,
        OemComma = 188,
        OemMinus = 189,
        OemPeriod = 190,
        OemQuestion = 191
    }
}
