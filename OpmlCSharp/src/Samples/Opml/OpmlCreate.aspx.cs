using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LandaBex.Opml;
using LandaBex.ExceptionFramework;
using System.Resources;
using System.Reflection;


namespace Samples.Opml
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
		protected System.Web.UI.WebControls.Label lblOwnerId;
		protected System.Web.UI.WebControls.Label lblIdColon;
		protected System.Web.UI.WebControls.TextBox txtOwnerId;
		protected System.Web.UI.WebControls.HyperLink hlViewError;
		protected System.Web.UI.WebControls.Label lblError;

		/// <summary>
		/// ResourceManager object for retrieving strings from string resource file
		/// </summary>
		ResourceManager stringManager = new ResourceManager("Samples.SamplesResource", Assembly.GetExecutingAssembly());


		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				ddlVersions.Attributes.Add("OnChange","return showVersion();");
				// Load the default values in the controls
				loadDefaultValues();
				ClientScript.RegisterStartupScript(typeof(string),"Start","<script language=JavaScript>showVersion();</script>");
				// Fill the versions in the dropdown control
				fillVersions();
				btnCreate.Attributes.Add("OnClick","return clearLables();");
				hlViewError.Attributes.Add("OnClick","return ShowError();");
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

		/// <summary>
		/// Method to save the feed
		/// </summary>
		private void saveOpmlFeed()
		{
			try
			{
				// To load the license information 
				Samples.Opml.License.LoadLicense();
				OpmlDoc objOpmlDoc = new LandaBex.Opml.OpmlDoc();
				// Submitted value will be populated in OpmlDoc object
				objOpmlDoc.Version=ddlVersions.SelectedItem.Text;
				objOpmlDoc.Head.Title=txtHeadTitle.Text;
				objOpmlDoc.Head.OwnerName=txtOwner.Text;
				objOpmlDoc.Head.DateCreated = DateTime.UtcNow.ToString("r");
				/// Check whether selected Dropdown control is 'Opml 2.0'
				if(ddlVersions.SelectedItem.Text.Equals("2.0"))
				{
					/// Check whether URL starts with http; if not following text will be added at the begining
					if(!(txtOwnerId.Text.ToUpper().StartsWith("http://".ToUpper())) && !(txtOwnerId.Text.ToUpper().StartsWith("https://".ToUpper())))
						txtOwnerId.Text = "http://" + txtOwnerId.Text;
					objOpmlDoc.Head.OwnerId = txtOwnerId.Text;
				}
				Outline OpmlOtl = new Outline();
				OpmlOtl.Text = txtOutlineText.Text;
				OpmlOtl.Title =txtOutlineTitle.Text;
				OpmlOtl.Description = txtOutlineDesc.Text;
				objOpmlDoc.Body.Outlines.Add(OpmlOtl);
				// Stores the Opml Doc in the Session. The Session value is displayed in the OpmlShowFeed.aspx
				Session.Add("FeedShow",objOpmlDoc);
				lblCreated.Text = stringManager.GetString("strCreated");
				lblCreatedBottom.Text = stringManager.GetString("strCreated");
				hlOpenXML.Text = stringManager.GetString("strClick");
				hlOpenXMLtop.Text =stringManager.GetString("strClick");
				/// Sets the hyperlink navigate URL to OpmlShowFeed.aspx
				hlOpenXML.NavigateUrl = "OpmlShowFeed.aspx";
				hlOpenXMLtop.NavigateUrl = "OpmlShowFeed.aspx";
				/// Sets the hypelink target attribute to "_blank"
				hlOpenXML.Target = "_blank";
				hlOpenXMLtop.Target = "_blank";
				lblMsg.Text = stringManager.GetString("strBlank");
				hlViewError.Text = stringManager.GetString("strBlank");
				hlViewError.NavigateUrl = stringManager.GetString("strBlank");
				lblError.Text = stringManager.GetString("strBlank");
			}
			catch(LandaBex.ExceptionFramework.InvalidLicenseException exp)
			{
				lblCreated.Text = stringManager.GetString("strBlank");
				lblCreatedBottom.Text = stringManager.GetString("strBlank");
				hlOpenXML.Text = stringManager.GetString("strBlank");
				hlOpenXMLtop.Text = stringManager.GetString("strBlank");
				lblMsg.Text = stringManager.GetString("strLicenseException");
				Session["FeedShow"]=null;
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = exp.Message;
			}
			catch(LandaBex.ExceptionFramework.InvalidLicenseInfoException exp)
			{
				lblCreated.Text = stringManager.GetString("strBlank");
				lblCreatedBottom.Text = stringManager.GetString("strBlank");
				hlOpenXML.Text = stringManager.GetString("strBlank");
				hlOpenXMLtop.Text = stringManager.GetString("strBlank");
				lblMsg.Text = stringManager.GetString("strInvalidLicenseInfo");
				Session["FeedShow"]=null;
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = exp.Message;
			}
			catch(Exception ex)
			{
				lblCreated.Text = stringManager.GetString("strBlank");
				lblCreatedBottom.Text = stringManager.GetString("strBlank");
				hlOpenXML.Text = stringManager.GetString("strBlank");
				hlOpenXMLtop.Text = stringManager.GetString("strBlank");
				/// Message will be retrieved from resource file (SamplesResource.resx and SamplesResource.de.resx)
				/// depending on the language setting in webconfig. 
				lblMsg.Text = stringManager.GetString("strErrorCreating");
				Session["FeedShow"]=null;
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = ex.Message;
			}
		}

		/// <summary>
		/// Load the default values in the controls
		/// </summary>
		private void loadDefaultValues()
		{
			/// Set the text to values from resource file
			txtHeadTitle.Text = stringManager.GetString("strHeadTitle");
			txtOwner.Text = stringManager.GetString("strOwner");
			txtOwnerId.Text = stringManager.GetString("strOwnerId");
			txtOutlineText.Text = stringManager.GetString("strText");
			txtOutlineTitle.Text = stringManager.GetString("strTitle");
			txtOutlineDesc.Text = stringManager.GetString("strDesc");
		}

		/// <summary>
		/// Fill the versions in the dropdownn control
		/// </summary>
		private void fillVersions()
		{
			ddlVersions.Items.Add("1.0");
			ddlVersions.Items.Add("2.0");			
		}

		protected void btnCreate_Click(object sender, System.EventArgs e)
		{
			saveOpmlFeed();
			ClientScript.RegisterStartupScript(typeof(string),"Start","<script language=JavaScript>showVersionDiv();</script>");
		}
	}
}
