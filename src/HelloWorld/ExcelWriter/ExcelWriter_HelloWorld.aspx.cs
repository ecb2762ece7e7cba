using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SoftArtisans.OfficeWriter.ExcelWriter;

namespace HelloWorld.ExcelWriter
{
    /// <summary>
    /// Fills the named cell DataValue of a template workbook with the user's text and streams the
    /// result back as Output.xlsx.
    /// </summary>
    public class ExcelTemplate_HelloWorld : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.TextBox DataValueBox;
        protected System.Web.UI.WebControls.Button RunHelloWorld;
        protected System.Web.UI.WebControls.Label ErrorLabel;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs on every request, postbacks included, so an error from an earlier click stays
            // hidden until the catch block shows a new one.
            ErrorLabel.Visible = false;
        }

        protected void RunHelloWorld_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Create OfficeWriter ExcelTemplate object
                ExcelTemplate templateWriter = new ExcelTemplate();

                // Open the Excel template in virtual directory templates\Hello World.xlsx
                templateWriter.Open(Page.MapPath(@"templates\Hello World.xlsx"));

                // Create the binding object with collection type of None, not binding a collection.
                DataBindingProperties bindingValue = templateWriter.CreateDataBindingProperties();

                // Grab the text that the user entered in the textbox and bind that to the value in the named range.
                string tempString = DataValueBox.Text.Trim();
                // The input is trimmed first, so text made only of whitespace binds an empty
                // string.
                templateWriter.BindCellData(tempString, "DataValue", bindingValue);

                // Apply the processing instructions that are in the template and the data bindings that were performed.
                templateWriter.Process();

                // Setting last argument to false causes browser to open the file in its window. Internet explorer is able
                // to open and display the Excel file in the browser window itself.
                templateWriter.Save(Page.Response, "Output.xlsx", false);
            }
            catch (Exception ex)
            {
                // Put the exception message in the UI.
                ErrorLabel.Visible = true;
                // Detected by message text only; any other wording falls through to showing the
                // raw message.
                if (ex.Message.Contains("General license key exception"))
                    ErrorLabel.Text = "OfficeWriter does not appear to be installed on this machine. " +
                                        @"If you have not purchased OfficeWriter, you can download the evaluation version here: " +
                                        "http://www.officewriter.com/officewriter-free-evaluation.aspx";
                else
                    ErrorLabel.Text = ex.Message;
            }
        }
    }
}
