/*
 * Shows the game over image, pulses its _alpha on every update, and returns to the Start screen on
 * a touch, a back press, or after a fixed number of updates. The constructor wires the touch and
 * back exits and sets _alpha to 0. update drives both the pulse and the timeout, and every exit
 * runs through returnTo.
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
    public class GameOver : GraphicObject, ExternalControl
    {
       
        LocalControl localControl;

        Sprite loseScreen;

        int count;

        public GameOver(LocalControl localControl)
        {
            this.localControl = localControl;
            localControl.backFunction = backBtn;
                      
            loseScreen = new Sprite(localControl.Content.Load<Texture2D>("menuImages/GameOver"), 800, 480, 0, 0, 0, 0, 0, 0, 0, 0);
            
            addChild(loseScreen);
            
            ScreenHandler.addEventListener(ScreenHandler.TouchEvent.TOUCH_PRESSED, returnTo);
            _alpha = 0;
        }


        bool returnTo(int x, int y){
            ScreenHandler.removeEvent(ScreenHandler.TouchEvent.TOUCH_PRESSED, returnTo);
            localControl.loadModule(new Start(localControl));
            return true;
        }
        

        public override void draw(SpriteBatch spriteBatch)
        {

        }

        bool backBtn() {
            return returnTo(1, 1);
        }

        bool vannish = true;

        public void update()
        {

            // vannish picks the direction. While true, _alpha drops by 10 per update until it
            // falls below 100. While false, it rises by 10 until it reaches 255 or more. Starting
            // from 0, the first update already flips it to rising.
            if (vannish)
            {
                _alpha -= 10;
                if (_alpha < 100)
                {
                    vannish = false;
                }
            }
            else
            {
                _alpha += 10;
                if (_alpha >= 255)
                {
                    vannish = true;
                }
            }


            // The post-increment compares the old value, so the exit fires on the 601st update. It
            // fires only once, because count then moves past 600.
            if (count++ == 600)
            {
                returnTo(1, 1);
            }
        }
    }
}
