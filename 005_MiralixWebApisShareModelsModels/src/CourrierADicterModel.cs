/*
 * Declares a nullable decimal key with text, which CourrierADicterModel extends with a nullable
 * date and four strings.
 */
using System;

namespace Miralix.WebApis.ShareModels.Models
{
    public class PkTextModel
    {
        /// <summary>
        /// Private getter: callers can assign this value but cannot read it back.
        /// </summary>
        public decimal? PK { private get; set; }

        public string Text { private get; set; }
    }
    public class CourrierADicterModel : PkTextModel
    {

        public DateTime? Date { private get; set; }

        public string Nom { private get; set; }

        public string Prenom { private get; set; }

        public string Nip { private get; set; }

        public string Description { private get; set; }
    }
}
