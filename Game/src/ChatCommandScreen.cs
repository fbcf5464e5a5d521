/*
 * Shows a chat-style entry screen with one text editor at a given height and a help hint drawn
 * while the editor is empty. Enter in the editor starts an asynchronous handler bound to this
 * screen, Escape pops it, and each activation clears and refocuses the editor.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DRARAVAN.Input;
using DRARAVAN.Drawing.UI.Controls;

public partial class ChatCommandScreen : UIControlScreen
{
    private float editorTop;
    public static bool EnableEditing;
    public static bool EnableSubmit;
    private bool done;
    private string pendingText;

    public float EditorTop
    {
        // Only the stored height changes, which moves the hint in OnDraw; the editor keeps the
        // position set in the constructor.
        set
        {
            editorTop = value;
        }
    }

    public TextEditControl Editor = new TextEditControl();

    public int EditorWidth = 350;

    private GameHost _game = GameHost.Instance;

    public ChatCommandScreen(float yPosition)
        : base(true)
    {
        editorTop = yPosition;

        Editor.LocalPosition = new Point(
            0,
            (int)editorTop);

        // EditorWidth is read once here, so the editor is 350 - 20 = 330 wide; later changes to
        // EditorWidth do not resize it.
        Editor.Size = new DRARAVAN.Drawing.Size(EditorWidth - 20, 200);
        Editor.Font = _game.EditFont;
        Editor.Frame = _game.EditFrame;
        Editor.EnterPressed += new EventHandler(Edit_EnterPressed);
        Editor.TextColor = Color.White;
        Editor.FrameColor = new Color(0f, 0f, 0f, .5f);

        Controls.Add(Editor);
    }

    private void Edit_EnterPressed(object sender, EventArgs e)
    {
        SecondaryCommandState stateMachine = new SecondaryCommandState();
        stateMachine.Screen = this;
        // Start runs the state machine's first step synchronously on the current thread before
        // this handler returns.
        stateMachine.Builder = AsyncVoidMethodBuilder.Create();
        stateMachine.State = -1;
        stateMachine.Builder.Start(ref stateMachine);
    }

    public override void OnActivated()
    {
        // Clearing on each activation makes the hint show again whenever the screen reopens.
        Editor.Text = "";
        Editor.HasFocus = true;
        base.OnActivated();
    }

    protected override bool OnPlayerInput(InputManager inputManager, GameController controller, KeyboardInput chatController, GameTime gameTime)
    {
        if (inputManager.Keyboard.WasKeyPressed(Keys.Escape))
        {
            PopMe();
        }
        // Input still passes to the base class after Escape, so the editor gets this frame's keys
        // too.
        return base.OnPlayerInput(inputManager, controller, chatController, gameTime);
    }

    protected override void OnDraw(GraphicsDevice device, SpriteBatch batch, GameTime gameTime)
    {
        batch.Begin();
        // The hint stays hidden while the text has anything other than whitespace.
        if (string.IsNullOrWhiteSpace(Editor.Text))
        {
            batch.DrawString(_game.EditFont, UiText.HelpTypePress, new Vector2(0, editorTop), Color.White);
        }
        batch.End();
        base.OnDraw(device, batch, gameTime);
    }
}
