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
    /** A host run for a frame, with no listener left from an earlier test's game */
    static Game1 host()
    {
        ((IDictionary)typeof(ScreenHandler).GetField("listeners", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        Game1 game = new Game1();
        game.RunOneFrame();
        return game;
    }

    static void tap(int x)
    {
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
            game.backFunction();
            game.RunOneFrame();
            Assert.True(exited);
        }
    }
}
