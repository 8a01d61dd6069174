// Stand-in for Microsoft.Reporting.WinForms, the report viewer, a renderer not rebuilt here: only
// the members FrmRacuni calls. RefreshReport reads the .rdlc at ReportPath, throws as the viewer
// does for a parameter the file does not declare (its ReportParameters) or declares and is not
// set, and writes the layout's path, the parameters and the data rows as plain text to standard
// output, the printer's stand-in.
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local }

    public class ReportParameter
    {
        public string Name, Value;
        public ReportParameter(string name, string value) { Name = name; Value = value; }
    }

    public class ReportDataSource
    {
        public string Name;
        public DataTable Value;
        public ReportDataSource(string name, DataTable value) { Name = name; Value = value; }
    }

    public class LocalReport
    {
        public string ReportPath;
        public List<ReportDataSource> DataSources = new List<ReportDataSource>();
        internal List<ReportParameter> Parametri = new List<ReportParameter>();
        public void SetParameters(IEnumerable<ReportParameter> parameters) { Parametri = new List<ReportParameter>(parameters); }
    }

    public class ReportViewer : System.Windows.Forms.Control
    {
        public ProcessingMode ProcessingMode;
        public LocalReport LocalReport = new LocalReport();

        public void RefreshReport()
        {
            var rdlc = new XmlDocument();
            rdlc.Load(LocalReport.ReportPath);
            var imena = new List<string>();
            foreach (XmlElement p in rdlc.GetElementsByTagName("ReportParameter")) imena.Add(p.GetAttribute("Name"));
            var zadani = LocalReport.Parametri.ConvertAll(p => p.Name);
            foreach (string ime in zadani)
                if (!imena.Contains(ime)) throw new ArgumentException("An attempt was made to set a report parameter '" + ime + "' that is not defined in this report.");
            foreach (string ime in imena)
                if (!zadani.Contains(ime)) throw new ArgumentException("The '" + ime + "' parameter is missing a value");
            Console.WriteLine(LocalReport.ReportPath);
            foreach (ReportParameter p in LocalReport.Parametri) Console.WriteLine(p.Name + ": " + p.Value);
            foreach (ReportDataSource izvor in LocalReport.DataSources)
                foreach (DataRow red in izvor.Value.Rows) Console.WriteLine(string.Join(" | ", red.ItemArray));
        }
    }
}
