/*
 * Entity whose only column of its own is the Stub flag.
 */
namespace DataService.Model
{
    public class Sequence : Entity
    {
        public bool Stub { get; set; }
    }
}
