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
	/// OpmlShowStream.
	/// </summary>
	public class OpmlShowStream :  System.Web.UI.Page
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
				/// Check whether the page is called with out URL string or not
				if(Request.QueryString["url"] !=null)
				{
					try
					{
						/// Only addresses that AddressCheck allows are fetched
						if(!AddressCheck.IsAllowed(Request.QueryString["url"]))
							throw new ArgumentOutOfRangeException("url");
						/// Loads the Opml Document from the URL string  
						OpmlDoc objOpmlDoc = LandaBex.Opml.OpmlDoc.Load(Request.QueryString["url"]);
						/// WebSend of OpmlDoc will display the data. 
						objOpmlDoc.WebSend(Response);
						
					}
					catch(Exception exp)
					{
						/// If execption throws while retrieving URL then will be displayed in the response as text. 
						Response.ContentType = "text/plain";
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
