/*
 * Document subtype that adds no members of its own.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    public class TransferFromShop : Document
    {
    }
}
