using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using GARTAREN.Roguelike;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

/// <summary>
/// The real RoguelikeGame for tests, started once per test process (needs a display: run under xvfb-run,
/// with ALSOFT_DRIVERS=null where there is no sound card). No Run loop: the game lives on one thread of its own
/// (OpenGL wants one thread), and every call below runs there and returns when done.
///   GameHost.Start()                      starts the game once (window, services, LogoScreen), like the program
///   GameHost.Restart()                    Clear(), then starts over as the program does (LogoScreen, no controlling player)
///   GameHost.Clear()                      removes every component, unpauses, forgets the controlling player
///   GameHost.Show(screen)                 Clear(), then adds the screen
///   GameHost.Do(() => ...)                runs code on the game thread (add components, make anything with graphics)
///   GameHost.Frames(n)                    runs n frames of STEP (1/60 s) game time each: Update, then Draw
///   GameHost.FramesUntil(() => ...)       runs frames (at most 600, a millisecond apart) until the condition holds: for
///                                         work done on other threads, like LoadingScreen's content loading
///   GameHost.Press(Keys.Enter)            runs a frame with the key held down, then one with it released
///   GameHost.Press(Buttons.A, PlayerIndex.Two)   the same for a pad button (that pad reads as connected while held)
///   GameHost.Manager, GameHost.Top        ComponentManagerService.Instance, its top component
/// Keys: arrows/WASD move, Enter/Space select, Escape backs out or pauses (see InputConfigs).
/// </summary>
public static class GameHost
{
    /// <summary>
    /// TicksPerSecond / 60 is 166666 ticks after integer division, so 60 steps fall 40 ticks short
    /// of one second.
    /// </summary>
    public static readonly TimeSpan STEP = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);

    private static readonly BlockingCollection<Action> _work = new BlockingCollection<Action>();
    private static RoguelikeGame _game;
    private static TimeSpan _time;

    public static ComponentManagerService Manager
    {
        get { return ComponentManagerService.Instance; }
    }

    public static Component Top
    {
        // The last component is the top one; the result is null when there are none.
        get { return Manager.Components.Count == 0 ? null : Manager.Components[Manager.Components.Count - 1]; }
    }

    public static void Start()
    {
        Do(() =>
        {
            // Every test may call Start; only the first call makes the game.
            if (_game == null)
            {
                // the storage device of the tests is a folder of their own, not the user's
                Environment.SetEnvironmentVariable("ROGUELIKE_STORAGE", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "RoguelikeTests"));
                _game = new RoguelikeGame();
                _game.RunOneFrame();
                // Later frames go on from the time this first frame reached, so the game clock
                // never goes back.
                _time = GameTimeService.Instance.GameTime.TotalGameTime;
            }
        });
    }

    public static void Restart()
    {
        Clear();
        Do(() => Manager.Initialize());
    }

    public static void Clear()
    {
        Start();
        Do(() =>
        {
            Manager.IsPaused = false;
            Array.Clear(Services.InputService.PlayerIndexes, 0, Services.InputService.PlayerIndexes.Length);
            while (Manager.Components.Count > 0)
            {
                Manager.RemoveComponent(Top);
            }
        });
    }

    public static void Show(Component screen)
    {
        Clear();
        Do(() => Manager.AddComponent(screen));
    }

    public static void Frames(int count)
    {
        Do(() =>
        {
            for (int i = 0; i < count; i++)
            {
                // Time moves on before Update, so each frame's total time is one STEP past the
                // previous frame's.
                _time += STEP;
                GameTime gameTime = new GameTime(_time, STEP);
                Manager.Update(gameTime);
                Manager.Draw(gameTime);
            }
        });
    }

    public static void FramesUntil(Func<bool> condition)
    {
        // After 600 frames this returns even if the condition never held, and the caller's assert
        // then fails. The 1 ms sleep gives the other threads time to work.
        for (int i = 0; i < 600 && !condition(); i++)
        {
            Thread.Sleep(1);
            Frames(1);
        }
    }

    public static void Press(Keys key)
    {
        Do(() => Services.InputService.InputState.Press(key));
        Frames(2);
    }

    public static void Press(Buttons button, PlayerIndex playerIndex)
    {
        Do(() => Services.InputService.InputState.Press(button, playerIndex));
        Frames(2);
    }

    public static void Do(Action action)
    {
        // Calls made on the game thread run at once. Queueing them would make the thread wait on
        // itself forever.
        if (Thread.CurrentThread == _thread)
        {
            action();
            return;
        }
        Exception error = null;
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            _work.Add(() =>
            {
                // The error is caught so the game thread keeps taking work. It is rethrown on the
                // caller with its original stack trace.
                try { action(); }
                catch (Exception e) { error = e; }
                done.Set();
            });
            done.Wait();
        }
        if (error != null)
        {
            ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    /// <summary>
    /// This is declared after _work because static fields start in text order, and the thread reads
    /// _work.
    /// </summary>
    private static readonly Thread _thread = StartThread();

    private static Thread StartThread()
    {
        Thread thread = new Thread(() =>
        {
            foreach (Action action in _work.GetConsumingEnumerable())
            {
                action();
            }
        });
        // A background thread lets the test process end while it waits for work.
        thread.IsBackground = true;
        thread.Start();
        return thread;
    }
}
