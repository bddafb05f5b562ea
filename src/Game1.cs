/*
 * Runs the game loop for the screens: LoadContent installs the Start screen. Each Update turns a
 * fresh press of the pad's Back or Escape into a call to backFunction, and a fresh left-button
 * press into a TOUCH_PRESSED dispatch at the mouse position, and then calls the current screen's
 * update. Screens move the game on by calling loadModule with their successor, which replaces the
 * single screen held, or unloadModule, which drops it and exits. Draw renders the held screen as a
 * display tree when it is a GraphicObject.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PONY;
using PONY.Input;
using FeedTheHamster.Screens;
using FeedTheHamster.stageControl;

namespace FeedTheHamster
{
    /// <summary>
    /// The host: runs the current screen in an 800x480 window, the left mouse button standing in
    /// for the touch and Escape or a pad's Back for the back button.
    /// </summary>
    public class Game1 : Game, LocalControl
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        ExternalControl screen;
        Random randomizer = new Random();
        bool backWasDown;
        bool touchWasDown;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 800;
            graphics.PreferredBackBufferHeight = 480;
            IsMouseVisible = true;
            Content.RootDirectory = "Content";
        }

        static void Main()
        {
            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            loadModule(new Start(this));
        }

        protected override void Update(GameTime gameTime)
        {
            bool backDown = GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed
                || Keyboard.GetState().IsKeyDown(Keys.Escape);
            // Only the frame where the button goes from up to down counts, so holding Back fires
            // backFunction once rather than every frame.
            if (backDown && !backWasDown)
            {
                backFunction();
            }
            backWasDown = backDown;

            MouseState mouse = Mouse.GetState();
            bool touchDown = mouse.LeftButton == ButtonState.Pressed;
            // This is the same edge test as for Back: a button held for ten frames gives one
            // dispatch, not ten.
            if (touchDown && !touchWasDown)
            {
                ScreenHandler.dispatchEvent(ScreenHandler.TouchEvent.TOUCH_PRESSED, mouse.X, mouse.Y);
            }
            touchWasDown = touchDown;

            screen?.update();
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();
            (screen as GraphicObject)?.drawTree(spriteBatch);
            spriteBatch.End();
            base.Draw(gameTime);
        }

        public void loadModule(ExternalControl newScreen)
        {
            screen = newScreen;
        }

        public void unloadModule()
        {
            screen = null;
            Exit();
        }

        public Game game
        {
            get { return this; }
        }

        public int random
        {
            get { return randomizer.Next(); }
        }

        public Func<bool> backFunction { get; set; }
    }
}
