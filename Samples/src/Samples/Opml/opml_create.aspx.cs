/*
 * Builds an OPML document from the form's text fields and chosen version, keeps it in session
 * state and links to the page that writes it out. On the first request Page_Load fills the fields
 * from resources, adds the two versions and attaches the client handlers. The Create button
 * postback then runs saveOpmlFeed, which loads the license, fills the head and one outline, and
 * stores the document under the "FeedShow" session key that OpmlShowFeed reads. A failure clears
 * that key and the success links, and shows an error message with a view-error link instead.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LandaBex.Opml;
using System.Resources;
using LandaBex.ExceptionFramework;

namespace Samples.Samples.Opml
{
	/// <summary>
	/// Summary description for OpmlCreate.
	/// </summary>
	public class OpmlCreate : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label lblCreated;
		protected System.Web.UI.WebControls.HyperLink hlOpenXMLtop;
		protected System.Web.UI.WebControls.DropDownList ddlVersions;
		protected System.Web.UI.WebControls.Button btnCreate;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Label lblCreatedBottom;
		protected System.Web.UI.WebControls.HyperLink hlOpenXML;
		protected System.Web.UI.WebControls.TextBox txtHeadTitle;
		protected System.Web.UI.WebControls.TextBox txtOutlineText;
		protected System.Web.UI.WebControls.TextBox txtOutlineDesc;
		protected System.Web.UI.WebControls.TextBox txtOutlineTitle;
		protected System.Web.UI.WebControls.TextBox txtOwner;
		/// <summary>
		/// Wraps _txtOwnerId. The setter is marked MethodImplOptions.Synchronized, so an assignment
		/// locks the page instance; lblIdColon and lblOwnerId below follow the same pattern.
		/// </summary>
		protected virtual System.Web.UI.WebControls.TextBox txtOwnerId {
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this._txtOwnerId;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._txtOwnerId = value;
			}
		}

		protected virtual System.Web.UI.WebControls.Label lblIdColon {
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this._lblIdColon;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblIdColon = value;
			}
		}

		protected virtual System.Web.UI.WebControls.Label lblOwnerId {
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this._lblOwnerId;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblOwnerId = value;
			}
		}

		protected System.Web.UI.WebControls.HyperLink hlViewError;
		protected System.Web.UI.WebControls.Label lblError;
		
		/// <summary>
		/// Looks up keyed strings in the Samples.SamplesResource resources of this assembly; the
		/// page's label texts and default field values come from it.
		/// </summary>
		private ResourceManager stringManager;

		#region " Web Form Designer Generated Code "
		/// <summary>
		/// Static, so every instance shares it across concurrent requests; it holds only weak
		/// references and so keeps no page alive.
		/// </summary>
		private static System.Collections.ArrayList __ENCList = new System.Collections.ArrayList();
		
		public OpmlCreate()
		{
			// Pages for simultaneous requests are built on different threads and ArrayList is not
			// synchronized, so pruning and adding share one lock.
			lock(__ENCList) {
				// References to pages already collected are dropped, so the list holds live pages only.
				for(int i = __ENCList.Count - 1; i >= 0; i--)
					if(!((WeakReference)__ENCList[i]).IsAlive)
						__ENCList.RemoveAt(i);
				__ENCList.Add(new WeakReference(this));
			}
			
			stringManager = new ResourceManager("Samples.SamplesResource",System.Reflection.Assembly.GetExecutingAssembly());
		}
		[System.Runtime.CompilerServices.AccessedThroughProperty("txtOwnerId")]
		private System.Web.UI.WebControls.TextBox _txtOwnerId;
		
		[System.Runtime.CompilerServices.AccessedThroughProperty("lblIdColon")]
		private System.Web.UI.WebControls.Label _lblIdColon;
		
		[System.Runtime.CompilerServices.AccessedThroughProperty("lblOwnerId")]
		private System.Web.UI.WebControls.Label _lblOwnerId;
		#endregion

		#region " Web Form Designer Generated Code "
		/// <summary>
		/// Raises the <see Langword="Init" /> event.
		/// </summary>
		/// <param name="e">An <see Langword="EventArgs" /> that contains the event data.</param>
		protected override void OnInit(EventArgs e)
		{
			// Runs before base.OnInit so anything InitializeComponent wires is in place when the
			// Init event fires.
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
		}
		#endregion
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// First request only: on postbacks the drop-down gets its items back from view state,
			// so adding the versions again would duplicate them, and reloading defaults would
			// overwrite what the user typed.
			if(!(IsPostBack)){  
				ddlVersions.Attributes.Add("OnChange","return showVersion();");
				// Type String with key Start is also registered by btnCreate_Click, but that runs
				// only on postbacks, when this branch is skipped.
				ClientScript.RegisterStartupScript(Type.GetType("System.String"), "Start", "<script language=JavaScript>showVersion();</script>");

				loadDefaultValues();
				fillVersions();
				// Because the inline handler returns clearLables' result, a false result cancels
				// the button's default submit.
				btnCreate.Attributes.Add("OnClick","return clearLables();");
				hlViewError.Attributes.Add("OnClick","return ShowError();");
			}
		}

		private void saveOpmlFeed(){
			// LoadLicense runs first, so a license failure stops the method before any document is
			// built or stored.
			try{
				License.LoadLicense();
				OpmlDoc doc = new OpmlDoc();
				doc.Version = ddlVersions.SelectedItem.Text;
				doc.Head.Title=  txtHeadTitle.Text;	
				doc.Head.OwnerName = txtOwner.Text;
				doc.Head.DateCreated = System.DateTime.UtcNow.ToString("r");

				
				if(ddlVersions.SelectedItem.Text.Equals("2.0")){
					if(!txtOwnerId.Text.ToUpper().StartsWith("http://".ToUpper()) && !txtOwnerId.Text.ToUpper().StartsWith("https://".ToUpper()))
						txtOwnerId.Text = "http://" + txtOwnerId.Text;
					doc.Head.OwnerId = txtOwnerId.Text;
				}
				
			
				// Exactly one outline is added, built from the three outline text boxes.
				Outline outline = new Outline();
				outline.Text = txtOutlineText.Text;
				outline.Title = txtOutlineTitle.Text;
				outline.Description = txtOutlineDesc.Text;
				
				doc.Body.Outlines.Add(outline);
				
				// Save OpmlDoc Object into a Session Variable 
				Session.Add("FeedShow",doc);
				// End

				// To show link of OPML feed
				lblCreated.Text = stringManager.GetString("strCreated");
				lblCreatedBottom.Text = stringManager.GetString("strCreated");
				hlOpenXML.Text = stringManager.GetString("strClick");
				hlOpenXMLtop.Text = stringManager.GetString("strClick");
				// Both links open OpmlShowFeed.aspx in a new window; that page reads the FeedShow
				// entry stored above and writes it as XML.
				hlOpenXML.NavigateUrl = "OpmlShowFeed.aspx";
				hlOpenXMLtop.NavigateUrl = "OpmlShowFeed.aspx";
				hlOpenXML.Target = "_blank";
				hlOpenXMLtop.Target = "_blank";
				// Label texts persist through view state, so blanking these removes what an
				// earlier failed attempt left on the page.
				lblMsg.Text = stringManager.GetString("strBlank");
				hlViewError.Text = stringManager.GetString("strBlank");
				hlViewError.NavigateUrl = stringManager.GetString("strBlank");
				lblError.Text = stringManager.GetString("strBlank");
				// End
			
			}catch(LandaBex.ExceptionFramework.InvalidLicenseException iLE){
				// Each failure path blanks the success texts and nulls FeedShow, so OpmlShowFeed
				// writes no feed left over from an earlier attempt. The exception message goes
				// into lblError behind the view-error link, whose URL is just #.
				lblCreated.Text = stringManager.GetString("strBlank");
				lblCreatedBottom.Text = stringManager.GetString("strBlank");
				hlOpenXML.Text = stringManager.GetString("strBlank");
				hlOpenXMLtop.Text = stringManager.GetString("strBlank");				
				lblMsg.Text = stringManager.GetString("strLicenseException");
				Session["FeedShow"] = null;
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = iLE.Message;
			}catch(LandaBex.ExceptionFramework.InvalidLicenseInfoException iLI){
				lblCreated.Text = stringManager.GetString("strBlank");			
				lblCreatedBottom.Text = stringManager.GetString("strBlank");			
				hlOpenXML.Text = stringManager.GetString("strBlank");
				hlOpenXMLtop.Text = stringManager.GetString("strBlank");			
				lblMsg.Text = stringManager.GetString("strInvalidLicenseInfo");
				Session["FeedShow"] = null;
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = iLI.Message;
			}catch(Exception except){
				lblCreated.Text = stringManager.GetString("strBlank");			
				lblCreatedBottom.Text = stringManager.GetString("strBlank");			
				hlOpenXML.Text = stringManager.GetString("strBlank");
				hlOpenXMLtop.Text = stringManager.GetString("strBlank");								
				lblMsg.Text = stringManager.GetString("strErrorCreating");
				Session["FeedShow"] = null;
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = except.Message;
			}
		}
		private void loadDefaultValues(){
			this.txtHeadTitle.Text = stringManager.GetString("strHeadTitle");
			this.txtOwner.Text = stringManager.GetString("strOwner");
			this.txtOwnerId.Text = stringManager.GetString("strOwnerId");
			this.txtOutlineText.Text = stringManager.GetString("strText");
			this.txtOutlineTitle.Text = stringManager.GetString("strTitle");
			this.txtOutlineDesc.Text = stringManager.GetString("strDesc");
		}
		/// <summary>
		/// saveOpmlFeed compares the selected text literally with "2.0", so these item texts must
		/// stay as written.
		/// </summary>
		private void fillVersions(){
			this.ddlVersions.Items.Add("1.0");
			this.ddlVersions.Items.Add("2.0");
		}

		protected void btnCreate_Click(object sender, System.EventArgs e)
		{
			this.saveOpmlFeed();
			// Restores the client-side layout after the postback.
			ClientScript.RegisterStartupScript(Type.GetType("System.String"), "Start", "<script language=JavaScript>showVersionDiv();</script>");
		}		
	}
}
