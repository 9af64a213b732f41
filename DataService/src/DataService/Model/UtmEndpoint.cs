/*
 * Endpoint entity with Address, Name, a Guid UniqueId and an IsSupportAllowed flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DataService.Model
{
    public class UtmEndpoint : Entity
    {
        public string Address { get; set; }
        public string Name { get; set; }
        public Guid UniqueId { get; set; }
        public bool IsSupportAllowed { get; set; }
    }
}
