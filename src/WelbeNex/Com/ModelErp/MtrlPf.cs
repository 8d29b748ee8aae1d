/*
 * Holds one ERP record as settable properties with no logic of its own. Every value-type property
 * is nullable, so an absent value reads as null rather than 0 or DateTime.MinValue.
 */
using System;

namespace WelbeNex.Com.ModelErp
{
    public sealed class MtrlPf
    {
        /// <summary>
        /// Mtrlid is capitalised, unlike mtrlid in TmpMtrlPt and TmpMtrlPtMx. Code that matches
        /// properties by case-sensitive name must use this exact spelling.
        /// </summary>
        public int? Mtrlid { get; set; }

        public string pfcode { get; set; }

        public string Dscrp { get; set; }

        public int? Ifdi { get; set; }

        public int? Ifdft { get; set; }

        public int? inuse { get; set; }

        /// <summary>
        /// The op, mod, audit and affirm fields each pair a nullable date with a string, and either
        /// half may be set without the other.
        /// </summary>
        public DateTime? opdate { get; set; }

        public string opemp { get; set; }

        public DateTime? moddate { get; set; }

        public string modemp { get; set; }

        public int? flag { get; set; }

        public DateTime? auditdate { get; set; }

        public string auditemp { get; set; }

        public int? affirmflag { get; set; }

        public string affirmemp { get; set; }

        public DateTime? affirmdate { get; set; }

        public int? pftype { get; set; }

        public int? ifpzpf { get; set; }

        public int? if_saletask { get; set; }

        public int? wrkid { get; set; }

        public int? fjcnt { get; set; }

        public string mtrlcode { get; set; }
    }
}
