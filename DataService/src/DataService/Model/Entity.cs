/*
 * Abstract base class that gives the model classes derived from it an int Id key.
 */
using System.ComponentModel.DataAnnotations;

namespace DataService.Model
{
    public abstract class Entity
    {
        public int Id { get; set; }
    }
}
