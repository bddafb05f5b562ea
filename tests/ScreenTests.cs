/*
 * Drives the real host through its screens without user input. Each test builds a Game1 and runs
 * one frame so that LoadContent installs Start, then fires touches straight into ScreenHandler and
 * reads the current screen from the target of the back handler. ScreenHandler's listener table is
 * static, so it is emptied before each game to stop listeners from an earlier game's screens
 * swallowing a tap.
 */
using System;
using System.Collections;
using System.Reflection;
using FeedTheHamster;
using FeedTheHamster.Screens;
using PONY.Input;
using Xunit;

// One game at a time: several at once crash the test host.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScreenTests
{
    /** Drops the touch listeners of earlier screens, as if none had been loaded */
    static void clearListeners()
    {
        ((IDictionary)typeof(ScreenHandler).GetField("listeners", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
    }

    /** A host run for a frame, with no listener left from an earlier test's game */
    static Game1 host()
    {
        clearListeners();
        Game1 game = new Game1();
        game.RunOneFrame();
        return game;
    }

    static void tap(int x)
    {
        // Only x matters to these screens; 240 is the vertical middle of the 480-pixel window.
        ScreenHandler.dispatchEvent(ScreenHandler.TouchEvent.TOUCH_PRESSED, x, 240);
    }

    /** Every screen sets the back button to its own handler, so its target is the current screen */
    static object current(Game1 game)
    {
        return game.backFunction.Target;
    }

    [Fact]
    public void hostStartsOnStart()
    {
        using (Game1 game = host())
        {
            Assert.IsType<Start>(current(game));
        }
    }

    [Fact]
    public void startOpensInstructionsOnTheLeftHalfAndCreditsOnTheRight()
    {
        using (Game1 game = host())
        {
            tap(100);
            Assert.IsType<Instructions>(current(game));
        }
        using (Game1 game = host())
        {
            tap(700);
            Assert.IsType<Credits>(current(game));
        }
    }

    [Fact]
    public void backOnStartStopsTheGame()
    {
        using (Game1 game = host())
        {
            bool exited = false;
            game.Exiting += (sender, args) => exited = true;
            // Back on Start calls unloadModule, which exits; one more frame runs before the check
            // that Exiting was raised.
            game.backFunction();
            game.RunOneFrame();
            Assert.True(exited);
        }
    }

    [Fact]
    public void creditsAndInstructionsReturnToStartOnATapOrBack()
    {
        foreach (int half in new[] { 100, 700 })
        {
            using (Game1 game = host())
            {
                tap(half);
                tap(half);
                Assert.IsType<Start>(current(game));
                tap(half);
                game.backFunction();
                Assert.IsType<Start>(current(game));
                // A last right-half tap that reaches Credits shows that no listener of the screens
                // passed through caught it first.
                tap(700);
                Assert.IsType<Credits>(current(game));
            }
        }
    }

    [Fact]
    public void gameOverPulsesThenReturnsToStartOnTheTimeoutOrBack()
    {
        using (Game1 game = host())
        {
            // Removes Start's still-registered choose listener so it cannot answer the later tap.
            clearListeners();
            GameOver gameOver = new GameOver(game);
            game.loadModule(gameOver);
            int lowest = 255, highest = 0;
            for (int i = 0; i < 600; i++)
            {
                gameOver.update();
                lowest = Math.Min(lowest, gameOver._alpha);
                highest = Math.Max(highest, gameOver._alpha);
            }
            Assert.Same(gameOver, current(game));
            // The pulse is expected to overshoot both ends of 0..255, since GraphicObject clamps
            // alpha only when drawing.
            Assert.Equal((-10, 260), (lowest, highest));
            gameOver.update();
            // The 601st update is expected to time out back to Start.
            Assert.IsType<Start>(current(game));

            clearListeners();
            game.loadModule(new GameOver(game));
            game.backFunction();
            tap(700);
            Assert.IsType<Credits>(current(game));
        }
    }
}
