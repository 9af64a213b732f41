/*
 * Base class that supplies the integer Id shared by Setting and Utm.
 */
namespace Calnorel.UtmRouter.Common.Model
{
    public abstract class Entity
    {
        public int Id { get; set; }
    }
}
