// Stands in for PONY's Sprite, which can't be had: a texture drawn stretched to a size.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PONY.Graphics
{
    public class Sprite : GraphicObject
    {
        Texture2D texture;
        Rectangle bounds;

        /**
         * The six options after the position have no behaviour here
         **/
        public Sprite(Texture2D texture, int width, int height, int x, int y,
            int option1, int option2, int option3, int option4, int option5, int option6)
        {
            this.texture = texture;
            bounds = new Rectangle(x, y, width, height);
        }

        public override void draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, bounds, Color.White * (drawnAlpha / 255f));
        }
    }
}
