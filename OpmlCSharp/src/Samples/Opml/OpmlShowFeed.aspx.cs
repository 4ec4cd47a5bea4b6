using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LandaBex.Opml;


namespace Samples.Opml
{
	/// <summary>
	/// OpmlShowFeed
	/// </summary>
	public class OpmlShowFeed : System.Web.UI.Page
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{
			/// To load the license information 
			Samples.Opml.License.LoadLicense();
			// Sets the ContentType to application/xml
			Response.ContentType = "application/xml";
			/// First check that page is post back or not
			if(!IsPostBack)
			{   
				/// Check whether the page is called with out session or not
				if(Session["FeedShow"] !=null)
				{
					try
					{
						OpmlDoc objOpmlDoc = (OpmlDoc)(Session["FeedShow"]);
						objOpmlDoc.WebSend(Response);
					}
					catch(Exception exp)
					{
						/// If execption throws while retrieving Session then will be displayed in the response. 
						Response.Write(exp.Message);
					}
				}
			}		

		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
