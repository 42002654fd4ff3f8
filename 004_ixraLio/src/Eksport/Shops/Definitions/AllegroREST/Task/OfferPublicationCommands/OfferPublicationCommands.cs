/*
 * Lists publication tasks, each tying an offer id to a status, message, field, errors and its
 * scheduled and finished times.
 */
using System;
using System.Threading.Tasks;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Task.OfferPublicationCommands
{
    [System.Reflection.Obfuscation]
    public class PublicationCommands
    {
        /// <summary>
        /// Task here is the class below, because a type in this namespace is found before the
        /// System.Threading.Tasks import.
        /// </summary>
        public Task[] tasks { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Task
    {
        public Offer offer { get; set; }
        public string message { get; set; }
        public string status { get; set; }
        public DateTime scheduledAt { get; set; }
        public DateTime finishedAt { get; set; }
        public string field { get; set; }
        public Error[] errors { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Offer
    {
        public string id { get; set; }
    }
}
