/*
 * Endpoint record that does not derive from Entity and is keyed by a Guid, with a Name and a Port.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DataService.Model
{
    public class RemoteUtmEndpoint
    {
        [Key]
        public Guid UniqueId { get; set; }

        public string Name { get; set; }

        public int Port { get; set; }
    }
}
