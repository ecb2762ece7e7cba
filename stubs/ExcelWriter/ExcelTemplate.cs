// Stand-in for the spreadsheet template library that the sample page imports, which no registry
// serves: only the members the page calls, doing the work through EPPlus.
using System.Collections.Generic;
using System.IO;
using System.Web;
using OfficeOpenXml;

namespace SoftArtisans.OfficeWriter.ExcelWriter
{
    public class DataBindingProperties
    {
    }

    public class ExcelTemplate
    {
        private ExcelPackage package;
        private readonly Dictionary<string, object> cellData = new Dictionary<string, object>();

        // Throws for a missing file, where EPPlus would start a new workbook.
        public void Open(string fileName)
        {
            using (Stream stream = File.OpenRead(fileName))
                package = new ExcelPackage(stream);
        }

        public DataBindingProperties CreateDataBindingProperties()
        {
            return new DataBindingProperties();
        }

        public void BindCellData(object value, string name, DataBindingProperties properties)
        {
            cellData[name] = value;
        }

        // Puts each bound value into the cell of its defined name.
        public void Process()
        {
            foreach (KeyValuePair<string, object> data in cellData)
                package.Workbook.Names[data.Key].Value = data.Value;
        }

        // Sends the workbook inline, or as an attachment when openInExcel is true, and ends the response.
        public void Save(HttpResponse response, string fileName, bool openInExcel)
        {
            response.Clear();
            response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            response.AddHeader("Content-Disposition", (openInExcel ? "attachment" : "inline") + "; filename=" + fileName);
            response.BinaryWrite(package.GetAsByteArray());
            // Mono's End may not stop the page, so what it renders after is dropped.
            response.Flush();
            response.SuppressContent = true;
            response.End();
        }
    }
}
