// SHELL: to be written (report viewer stand-in).
using System;
using System.Collections.Generic;
using System.Data;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }

    public class ReportParameter
    {
        public ReportParameter(string ime, string vrijednost) { }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string ime, DataTable podaci) { }
    }

    public class LocalReport
    {
        public string ReportPath;
        public List<ReportDataSource> DataSources = new List<ReportDataSource>();
        public void SetParameters(IEnumerable<ReportParameter> p) { }
    }

    public class ReportViewer : System.Windows.Forms.Control
    {
        public ProcessingMode ProcessingMode;
        public LocalReport LocalReport = new LocalReport();
        public void RefreshReport() { throw new NotImplementedException(); }
    }
}
