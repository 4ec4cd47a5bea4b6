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
	/// OpmlStream.
	/// </summary>
	public class OpmlStream : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.RadioButton rdSelectUrl;
		protected System.Web.UI.WebControls.DropDownList ddlURL;
		protected System.Web.UI.WebControls.RadioButton rdEnterUrl;
		protected System.Web.UI.WebControls.TextBox txtURL;
		protected System.Web.UI.WebControls.Button btnCreate;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.HyperLink hlOpenXML;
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
				fillURLs();
				txtURL.Enabled=false;
				/// Set the text to "http://" from resource file
				txtURL.Text = stringManager.GetString("strHttp");
				rdSelectUrl.Checked=true;
				/// Method to set the Enable and Disable for the text and Dropdowns controls
				rdSelectUrl.Attributes.Add("OnClick","return EnableDiableURLControls();");
				rdEnterUrl.Attributes.Add("OnClick","return EnableDiableURLControls();");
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
		/// Method to fill the URL's. 
		/// </summary>
		private void fillURLs()
		{
			// Listitem will fill the values in the Drowdown control.
			// values are retrieved from resource files (SamplesResource.resx and SamplesResource.de.resx)
			ddlURL.Items.Add(new ListItem(stringManager.GetString("strOpml10Url"),stringManager.GetString("strOpml10Url")));
			ddlURL.Items.Add(new ListItem(stringManager.GetString("strOpml20Url"),stringManager.GetString("strOpml20Url")));
		}

		protected void btnCreate_Click(object sender, System.EventArgs e)
		{
			// Create objOpmlDoc object
			OpmlDoc objOpmlDoc;
			try
			{
				// To load the license information 
				Samples.Opml.License.LoadLicense();
				lblMsg.Text = stringManager.GetString("strBlank");
				/// Both the dropdown control as well as text box is used to enter the URL.
				/// Check whether Dropdown is used to enter URL or not
				if(rdSelectUrl.Checked)
				{   
					/// Load the Opml Stream from selected URL
					objOpmlDoc = LandaBex.Opml.OpmlDoc.Load(ddlURL.SelectedValue);
					ddlURL.Enabled = true;
					txtURL.Enabled =false;
					/// Register ClientScriptBlock to open a new Window and display the Feed 
					/// in the ShowOpml
					ClientScript.RegisterClientScriptBlock(typeof(string),"","<script language='javascript'>window.open('OpmlShowStream.aspx?url="+HttpUtility.UrlEncode(ddlURL.SelectedValue)+"');</script>");
				}
				else
				{
					/// Check whether URL starts with http; if not following text will be added at the begining
					if(!(txtURL.Text.ToUpper().StartsWith("http://".ToUpper())) && !(txtURL.Text.ToUpper().StartsWith("https://".ToUpper())))
						txtURL.Text = "http://" + txtURL.Text;
					if(!AddressCheck.IsAllowed(txtURL.Text))
						throw new ArgumentOutOfRangeException("txtURL");
					/// Load the Opml Stream from entered URL
					objOpmlDoc = LandaBex.Opml.OpmlDoc.Load(txtURL.Text);
					txtURL.Enabled =true;
					ddlURL.Enabled =false;
					/// Register ClientScriptBlock to open a new Window and display the Feed 
					/// in the ShowOpml
					ClientScript.RegisterClientScriptBlock(typeof(string),"","<script language='javascript'>window.open('OpmlShowStream.aspx?url="+HttpUtility.UrlEncode(txtURL.Text)+"');</script>");
				}
				hlViewError.Text = stringManager.GetString("strBlank");
				hlViewError.NavigateUrl = stringManager.GetString("strBlank");
				lblError.Text = stringManager.GetString("strBlank");
			}
			catch(LandaBex.ExceptionFramework.OpmlException exp)
			{
				hlOpenXML.Text = stringManager.GetString("strBlank");
				txtURL.Enabled =false;
				/// Set the text to "http://" from resource file
				txtURL.Text = stringManager.GetString("strHttp");
				rdSelectUrl.Checked=true;
				rdEnterUrl.Checked=false;
				/// Message will be retrieved from resource file (SamplesResource.resx and SamplesResource.de.resx)
				/// depending on the language setting in webconfig. 
				if(exp.Message == stringManager.GetString("strUnlicensed"))
					lblMsg.Text = stringManager.GetString("strLicenseException");
				else
					lblMsg.Text = stringManager.GetString("strErrorReading");
				
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = exp.Message;
			}
			catch (InvalidLicenseException err)
			{
				hlOpenXML.Text = stringManager.GetString("strBlank");
				txtURL.Enabled =false;
				/// Set the text to "http://" from resource file
				txtURL.Text = stringManager.GetString("strHttp");
				rdSelectUrl.Checked=true;
				rdEnterUrl.Checked=false;
				lblMsg.Text = stringManager.GetString("strLicenseException");
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = err.Message;
			}
			catch (InvalidLicenseInfoException err)
			{
				hlOpenXML.Text = stringManager.GetString("strBlank");
				txtURL.Enabled =false;
				/// Set the text to "http://" from resource file
				txtURL.Text = stringManager.GetString("strHttp");
				rdSelectUrl.Checked=true;
				rdEnterUrl.Checked=false;
				lblMsg.Text = stringManager.GetString("strInvalidLicenseInfo");
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = err.Message;
			}
			catch(Exception ex)
			{
				hlOpenXML.Text = stringManager.GetString("strBlank");
				txtURL.Enabled =false;
				/// Set the text to "http://" from resource file
				txtURL.Text = stringManager.GetString("strHttp");
				rdSelectUrl.Checked=true;
				rdEnterUrl.Checked=false;
				/// Set the text to "Error occured While Reading URL..." from resource file
				lblMsg.Text = stringManager.GetString("strErrorReading");
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = ex.Message;
			}
		}

	}
}
