/*
 * Displays the instructions image and sends the player back to the Start screen when the screen is
 * touched or back is pressed. update and draw have empty bodies, so the screen stays static until
 * one of those two exits runs returnTo.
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
    public class Instructions : GraphicObject, ExternalControl
    {
       
        LocalControl localControl;

        Sprite instructionsScreen;

        int count;

        public Instructions(LocalControl localControl)
        {
            this.localControl = localControl;
            // A back press reaches returnTo through backBtn, the same method the touch listener
            // calls.
            localControl.backFunction = backBtn;
                      
            instructionsScreen = new Sprite(localControl.Content.Load<Texture2D>("menuImages/Instructions"), 800, 480, 0, 0, 0, 0, 0, 0, 0, 0);
            addChild(instructionsScreen);
            ScreenHandler.addEventListener(ScreenHandler.TouchEvent.TOUCH_PRESSED, returnTo);
        }


        bool returnTo(int x, int y){
            // Removing the listener before loading Start keeps this screen's handler from staying
            // registered after the switch.
            ScreenHandler.removeEvent(ScreenHandler.TouchEvent.TOUCH_PRESSED, returnTo);
            localControl.loadModule(new Start(localControl));
            return true;
        }
        

        public override void draw(SpriteBatch spriteBatch)
        {

        }

        bool backBtn() {
            // returnTo does not read x or y, so fixed values are passed.
            return returnTo(1, 1);
        }

        bool vannish = true;

        public void update()
        {
            
        }
    }
}
