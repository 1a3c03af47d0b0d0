/*
 * Holds a time slot with nullable start and end times, two text fields, and the PatientModel it
 * concerns.
 */
using System;

namespace Miralix.WebApis.ShareModels.Models
{
    public class RendezVousModel
    {
        public DateTime? HoraireDebut { get; set; }

        public DateTime? HoraireFin { get; set; }

        public string Libelle { get; set; }

        public string Lieu { get; set; }

        public PatientModel Patient { get; set; }
        
    }
}
