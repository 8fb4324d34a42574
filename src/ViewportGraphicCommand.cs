/*
 * Holds a viewport graphic command's type; the constructor sets nothing.
 */
namespace QuaviVel
{
    public class ViewportGraphicCommand
    {
        public GRAPHIC_COMMAND_TYPE type;

        public ViewportGraphicCommand()
        {
        }
    }
}
