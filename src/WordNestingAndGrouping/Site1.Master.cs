/*
 * Code-behind for a master page that holds fields for its head, its form and its content
 * placeholders, and does nothing when it loads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace WordNestingAndGrouping
{
    public class Site1 : System.Web.UI.MasterPage
    {
        /// <summary>
        /// ASP.NET links each of these fields to the markup control whose ID matches the field's
        /// name.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.WebControls.ContentPlaceHolder head;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.ContentPlaceHolder DemoTitle;
        protected System.Web.UI.WebControls.ContentPlaceHolder DemoBody;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
