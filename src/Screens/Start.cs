/*
 * Shows the start picture across the whole window and waits for one tap or the back button. The
 * constructor makes backBtn the host's back handler and registers choose for touches. On a tap,
 * choose unregisters itself and hands the host a new Instructions or Credits screen, depending on
 * which half of the 800-pixel width was tapped.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Net;
//Storage
using Microsoft.Xna.Framework.Storage;
using PONY;
using PONY.Graphics;
using PONY.Input;
using FeedTheHamster.stageControl;


namespace FeedTheHamster.Screens
{
    /// <summary>
    /// Start menu: a tap on the left half opens the instructions, on the right half the credits;
    /// the back button stops the game.
    /// </summary>
    public class Start : GraphicObject, ExternalControl
    {
        LocalControl localControl;

        Sprite startScreen;

        public Start(LocalControl localControl)
        {
            this.localControl = localControl;
            localControl.backFunction = backBtn;

            startScreen = new Sprite(localControl.Content.Load<Texture2D>("menuImages/Start"), 800, 480, 0, 0, 0, 0, 0, 0, 0, 0);
            addChild(startScreen);
            ScreenHandler.addEventListener(ScreenHandler.TouchEvent.TOUCH_PRESSED, choose);
        }

        bool choose(int x, int y)
        {
            // Removing the listener first keeps this screen, once replaced, from answering later
            // taps ahead of the next screen's listener.
            ScreenHandler.removeEvent(ScreenHandler.TouchEvent.TOUCH_PRESSED, choose);
            // For example, x=399 opens Instructions and x=400 opens Credits.
            if (x < 400)
            {
                localControl.loadModule(new Instructions(localControl));
            }
            else
            {
                localControl.loadModule(new Credits(localControl));
            }
            // Returning true ends the dispatch, so no other listener sees this tap.
            return true;
        }

        public override void draw(SpriteBatch spriteBatch)
        {

        }

        bool backBtn()
        {
            localControl.unloadModule();
            return true;
        }

        public void update()
        {

        }
    }
}
