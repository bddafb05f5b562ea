using System;

namespace FeedTheHamster.stageControl
{
    /**
     * To gain further control on the internal structure this interface must be followed
     **/
    public interface LocalControl
    {
        /**
         * Loads a new screen
         **/
        void loadModule(ExternalControl newScreen);
        /**
         * Unloads the current screen, stops the game
         **/
        void unloadModule();
        /**
         * Returns the game instance
         **/
        Microsoft.Xna.Framework.Game game { get; }

        /// <summary>
        /// Content manager that screens use to load their textures.
        /// </summary>
        Microsoft.Xna.Framework.Content.ContentManager Content { get; }
        int random { get; }

        /// <summary>
        /// Handler run by the host on the back button; each screen sets its own when constructed.
        /// </summary>
        Func<bool> backFunction { get; set; }
    }
}
