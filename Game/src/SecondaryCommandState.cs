/*
 * Drives the submission of the chat screen's text as an async method's state machine. The first
 * MoveNext copies Editor.Text into pendingText and pops the screen without submitting when that
 * text is blank or whitespace; otherwise it awaits SubmitCommand. When the await is over, done is
 * set and the screen is popped. State is 0 while suspended on the await and -2 once finished.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

public partial class ChatCommandScreen
{
    [CompilerGenerated]
    private struct SecondaryCommandState : IAsyncStateMachine
    {
        public int State;
        public AsyncVoidMethodBuilder Builder;
        public ChatCommandScreen Screen;
        private TaskAwaiter awaiter;

        void IAsyncStateMachine.MoveNext()
        {
            int num = State;
            try
            {
                TaskAwaiter taskAwaiter;
                if (num != 0)
                {
                    // Once a submission has completed, any later run finishes at once without
                    // reading the editor.
                    if (Screen.done)
                    {
                        goto IL_end;
                    }
                    Screen.pendingText = Screen.Editor.Text;
                    if (string.IsNullOrWhiteSpace(Screen.pendingText))
                    {
                        Screen.PopMe();
                        goto IL_end;
                    }
                    taskAwaiter = Screen._game.SubmitCommand(Screen.pendingText).GetAwaiter();
                    // GameHost's SubmitCommand returns a task that is already complete, so this
                    // branch is skipped and GetResult runs in the same call.
                    if (!taskAwaiter.IsCompleted)
                    {
                        num = (State = 0);
                        awaiter = taskAwaiter;
                        Builder.AwaitUnsafeOnCompleted(ref taskAwaiter, ref this);
                        return;
                    }
                }
                else
                {
                    taskAwaiter = awaiter;
                    awaiter = default(TaskAwaiter);
                    num = (State = -1);
                }
                taskAwaiter.GetResult();
                Screen.done = true;
                Screen.PopMe();
            }
            catch (Exception exception)
            {
                State = -2;
                Builder.SetException(exception);
                return;
            }
            IL_end:
            State = -2;
            Builder.SetResult();
        }

        [DebuggerHidden]
        void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
        {
            Builder.SetStateMachine(stateMachine);
        }
    }
}
