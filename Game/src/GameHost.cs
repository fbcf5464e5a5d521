/*
 * Runs the game loop. Each frame the keyboard state goes to the InputManager. While no screen is
 * open, an Enter press pushes a ChatCommandScreen; once a screen is open, input goes to the
 * ScreenStack instead. Draw clears to black, writes the submitted Lines from the top down, then
 * draws the open screens over them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DRARAVAN.Input;
using DRARAVAN.Drawing.UI.Controls;

public class GameHost : Game
{
    public static GameHost Instance;
    public SpriteFont EditFont;
    public Texture2D EditFrame;
    public InputManager Input = new InputManager();
    public ScreenStack Screens = new ScreenStack();
    public List<string> Lines = new List<string>();
    private GameController controller = new GameController();
    private SpriteBatch batch;

    public GameHost()
    {
        Instance = this;
        EditFont = Content.Load<SpriteFont>("EditFont");
        EditFrame = Content.Load<Texture2D>("EditFrame");
        batch = new SpriteBatch(GraphicsDevice);
    }

    [STAThread]
    public static void Main()
    {
        new GameHost().Run();
    }

    public Task SubmitCommand(string text)
    {
        // The text is appended at once and an already completed task is returned, so a caller that
        // awaits it resumes without suspending.
        Lines.Add(text);
        return Task.CompletedTask;
    }

    protected override void Update(GameTime gameTime)
    {
        Update(Keyboard.GetState(), gameTime);
    }

    public void Update(KeyboardState keyboardState, GameTime gameTime)
    {
        Input.Update(keyboardState);
        if (Screens.Count == 0)
        {
            // The Enter that opens the chat screen is not handed to it.
            if (Input.Keyboard.WasKeyPressed(Keys.Enter))
            {
                Screens.Push(new ChatCommandScreen(270f));
            }
        }
        else
        {
            Screens.Update(Input, controller, gameTime);
        }
    }

    protected override void Draw(GameTime gameTime)
    {
        GraphicsDevice.Clear(Color.Black);
        batch.Begin();
        for (int i = 0; i < Lines.Count; i++)
        {
            // Line i is drawn at y = i * LineSpacing, so with a spacing of 20 the third line (i =
            // 2) sits at y = 40.
            batch.DrawString(EditFont, Lines[i], new Vector2(0f, i * EditFont.LineSpacing), Color.White);
        }
        batch.End();
        Screens.Draw(GraphicsDevice, batch, gameTime);
    }
}
