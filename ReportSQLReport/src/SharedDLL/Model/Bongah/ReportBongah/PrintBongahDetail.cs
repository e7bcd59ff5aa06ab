using System;

namespace SharedDLL.Model.Bongah.ReportBongah
{
    /// <summary>
    /// One line of the printed warehouse slip (goods or charge line), filled from a csBongahDetail
    /// row; the charge line for the driver payment sets only NameKala and jameKol.
    /// </summary>
    public class PrintBongahDetail
    {
        public int? DetailID { get; set; }
        public string NameKala { get; set; }
        public string NameMokhtasarKala { get; set; }
        public long? codeKala { get; set; }
        public decimal jameKol { get; set; }
        public decimal mablagheHazineh { get; set; }
        public string nameAnbar { get; set; }
        public int? shomareAnbar { get; set; }
        public int? shomareBongah { get; set; }
        public int shomareKala { get; set; }
        public DateTime? tarikhEngheza { get; set; }
        public DateTime? tarikhTolid { get; set; }
        public decimal tedad { get; set; }
        public string tozihat { get; set; }
        public int unit1 { get; set; }
        public int unit2 { get; set; }
        public int unit3 { get; set; }
        public double TakhfifDarsad { get; set; }
        public decimal TakhfifMablagh { get; set; }
        public double maliatDarsad { get; set; }
        public decimal? maliatMablagh { get; set; }
        public double AvarezDarsad { get; set; }
        public decimal? AvarezMablagh { get; set; }
    }
}
