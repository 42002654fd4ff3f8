/*
 * Holds no state and defines only an empty constructor.
 */
namespace ixraLio.objekty.online.MarkiHurt
{
    class MarkiHurtConnector
    {
        public MarkiHurtConnector()
        {

        }
    }
}
