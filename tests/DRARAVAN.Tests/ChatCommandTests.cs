/*
 * Feeds keyboard states to a GameHost frame by frame and checks the chat flow: Enter opens one
 * screen, typed text arrives in game.Lines as a single line when Enter is pressed again and the
 * screen closes, while Escape or blank text close it and send nothing. The last two tests skip
 * GameHost and wire an InputManager, a ScreenStack and a TextEditControl on a UIControlScreen
 * themselves. Each frame they call InputManager.Update first, then ScreenStack.Update, to check
 * shift, backspace, held keys and focus.
 */
using DRARAVAN.Drawing.UI.Controls;
using DRARAVAN.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

/// <summary>
/// Sending and cancelling a chat command, and the editing rules they rest on, keys fed frame by frame.
/// </summary>
public class ChatCommandTests
{
    readonly GameHost game = new GameHost();

    void Frame(params Keys[] keys)
    {
        game.Update(new KeyboardState(keys), new GameTime());
    }

    /// <summary>
    /// Each key is pressed in one frame and let go in the next, so a repeated key such as two
    /// Spaces counts as two presses.
    /// </summary>
    void Type(params Keys[] keys)
    {
        foreach (Keys key in keys)
        {
            Frame(key);
            Frame();
        }
    }

    [Fact]
    public void TypedCommandReachesTheGameAndTheScreenCloses()
    {
        // With no screen open, Enter is expected to open exactly one screen.
        Type(Keys.Enter);
        Assert.Equal(1, game.Screens.Count);
        Type(Keys.OemQuestion, Keys.G, Keys.O, Keys.Space, Keys.D1, Keys.Enter);
        Assert.Equal(new[] { "/go 1" }, game.Lines);
        Assert.Equal(0, game.Screens.Count);
    }

    [Fact]
    public void EscapeClosesTheScreenAndSendsNothing()
    {
        Type(Keys.Enter, Keys.A, Keys.Escape);
        Assert.Equal(0, game.Screens.Count);
        Assert.Empty(game.Lines);
    }

    [Fact]
    public void BlankTextOnEnterSendsNothing()
    {
        Type(Keys.Enter, Keys.Space, Keys.Space, Keys.Enter);
        Assert.Equal(0, game.Screens.Count);
        Assert.Empty(game.Lines);
    }

    [Fact]
    public void ShiftBackspaceAndHeldKeysEditTheText()
    {
        InputManager input = new InputManager();
        ScreenStack screens = new ScreenStack();
        TextEditControl editor = new TextEditControl { HasFocus = true };
        UIControlScreen screen = new UIControlScreen(true);
        screen.Controls.Add(editor);
        screens.Push(screen);
        foreach (Keys[] keys in new[] {
            new[] { Keys.LeftShift, Keys.H }, new[] { Keys.I }, new[] { Keys.I }, new Keys[0],
            new[] { Keys.X }, new[] { Keys.Back }, new[] { Keys.RightShift, Keys.OemMinus } })
        {
            input.Update(new KeyboardState(keys));
            screens.Update(input, new GameController(), new GameTime());
        }
        Assert.Equal("Hi_", editor.Text);
    }

    [Fact]
    public void EnterRaisesEnterPressedOnlyWithTheFocus()
    {
        InputManager input = new InputManager();
        ScreenStack screens = new ScreenStack();
        TextEditControl editor = new TextEditControl();
        int entered = 0;
        editor.EnterPressed += (sender, e) => entered++;
        UIControlScreen screen = new UIControlScreen(true);
        screen.Controls.Add(editor);
        screens.Push(screen);
        // Without focus, Enter and A are both ignored. With focus, the same frame raises
        // EnterPressed once and types "a".
        foreach (bool focus in new[] { false, true })
        {
            editor.HasFocus = focus;
            input.Update(new KeyboardState(Keys.Enter, Keys.A));
            screens.Update(input, new GameController(), new GameTime());
            // Releasing every key here makes the next pass's Enter and A new presses again.
            input.Update(new KeyboardState());
        }
        Assert.Equal(1, entered);
        Assert.Equal("a", editor.Text);
    }
}
