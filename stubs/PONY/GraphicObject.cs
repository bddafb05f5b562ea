// Stands in for PONY's GraphicObject, which can't be had: a node of the display tree.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace PONY
{
    public abstract class GraphicObject
    {
        List<GraphicObject> children = new List<GraphicObject>();

        /** Opacity on a 0-255 scale; it may run past either end and is clamped when drawn */
        public int _alpha = 255;

        /** Alpha this object is drawn with, set by drawTree before draw is called */
        protected int drawnAlpha = 255;

        public abstract void draw(SpriteBatch spriteBatch);

        public void addChild(GraphicObject child)
        {
            children.Add(child);
        }

        /**
         * Draws this object, then its children, each with its own alpha times its parent's
         **/
        public void drawTree(SpriteBatch spriteBatch, int parentAlpha = 255)
        {
            drawnAlpha = Math.Clamp(_alpha, 0, 255) * parentAlpha / 255;
            draw(spriteBatch);
            foreach (GraphicObject child in children)
            {
                child.drawTree(spriteBatch, drawnAlpha);
            }
        }
    }
}
