using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LandaBex.Opml;
using LandaBex.ExceptionFramework;

namespace Samples.Samples.Opml
{
	/// <summary>
	/// Summary description for OpmlShowStream.
	/// </summary>
	public class OpmlShowStream : System.Web.UI.Page
	{

		#region " Web Form Designer Generated Code "
		
		private static System.Collections.ArrayList __ENCList = new System.Collections.ArrayList();
		
		[System.Diagnostics.DebuggerNonUserCode()]
		public OpmlShowStream()
		{
			lock(__ENCList) {
				// References to pages already collected are dropped, so the list holds live pages only.
				for(int i = __ENCList.Count - 1; i >= 0; i--)
					if(!((WeakReference)__ENCList[i]).IsAlive)
						__ENCList.RemoveAt(i);
				__ENCList.Add(new WeakReference(this));
			}
		}
		

		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Verify if the License is valid
			License.LoadLicense();
			// End
			Response.ContentType = "application/xml";
			if(!(IsPostBack)){ 
				if(Request.QueryString["url"] != null) {
					try{
						string url = Request.QueryString["url"];
						if(!AddressCheck.IsAllowed(url))
							throw new ArgumentOutOfRangeException("url");
						OpmlDoc doc = LandaBex.Opml.OpmlDoc.Load(url);
						// Here OPML Object is converting into XML and printed on the response channel
						doc.WebSend(Response);  
						// End
					}catch(Exception e1){
						Response.ContentType = "text/plain";
						Response.Write(e1.Message);
					}
				}
			}	
		}

		/// <summary>
		/// Raises the <see Langword="Init" /> event.
		/// </summary>
		/// <param name="e">An <see Langword="EventArgs" /> that contains the event data.</param>
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		#region " Web Form Designer Generated Code "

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
