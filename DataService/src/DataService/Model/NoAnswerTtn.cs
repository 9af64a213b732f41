/*
 * Document subtype that adds no members of its own.
 */
namespace DataService.Model
{
    public class NoAnswerTtn : Document {}
}
