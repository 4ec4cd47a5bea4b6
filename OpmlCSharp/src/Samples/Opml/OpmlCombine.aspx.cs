using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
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
	/// Summary description for OpmlCombine.
	/// </summary>
	public class OpmlCombine : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label lblCreated;
		protected System.Web.UI.WebControls.HyperLink hlOpenXMLTop;
		protected System.Web.UI.WebControls.RadioButton rdddl;
		protected System.Web.UI.WebControls.DropDownList ddlUrls;
		protected System.Web.UI.WebControls.RadioButton rdtxt;
		protected System.Web.UI.WebControls.TextBox txtEnterUrl;
		protected System.Web.UI.WebControls.Button btnAddUrls;
		protected System.Web.UI.WebControls.Button btnRemove;
		protected System.Web.UI.WebControls.ListBox lbURL;
		protected System.Web.UI.WebControls.DropDownList ddlitem;
		protected System.Web.UI.WebControls.DropDownList ddloption;
		protected System.Web.UI.WebControls.TextBox txtKeyword;
		protected System.Web.UI.WebControls.Button btnAggregate;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Label lblCreatedBottom;
		protected System.Web.UI.WebControls.HyperLink hlOpenXML;
		protected System.Web.UI.WebControls.TextBox txtHeadTitle;
		protected System.Web.UI.WebControls.TextBox txtHeadOwner;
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
				FillUrls();
				txtEnterUrl.Enabled=false;
				rdddl.Checked=true;
				rdddl.Attributes.Add("OnClick","return EnableDisable();");
				rdtxt.Attributes.Add("OnClick","return EnableDisable();");
				/// Set the text to value from resource file
				txtHeadTitle.Text = stringManager.GetString("strHeadTitle");
				txtHeadOwner.Text = stringManager.GetString("strOwner");
				btnAddUrls.Attributes.Add("OnClick","return AddUrls();");
				btnAggregate.Attributes.Add("OnClick","return Aggregate();");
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
		/// Method to fill the URLs in the dropdown controls
		/// </summary>
		private void FillUrls()
		{
			// Listitem will fill the values in the Drowdown control.
			// values are retrieved from resource files (SamplesResource.resx and SamplesResource.de.resx)
			ddlUrls.Items.Add(new ListItem(stringManager.GetString("strOpml10Url"),stringManager.GetString("strOpml10Url")));
			ddlUrls.Items.Add(new ListItem(stringManager.GetString("strOpml20Url"),stringManager.GetString("strOpml20Url")));
			ddlitem.Items.Add(new ListItem("Title","Title"));
			ddlitem.Items.Add(new ListItem("Description","Description"));
			ddloption.Items.Add(new ListItem("StartsWith","StartsWith"));
			ddloption.Items.Add(new ListItem("EndsWith","EndsWith"));
			ddloption.Items.Add(new ListItem("Contains","Contains"));
			ddloption.Items.Add(new ListItem("Equals","Equals"));
			ddloption.Items.Add(new ListItem("Not Equals","NotEquals"));

		}

		protected void btnAddUrls_Click(object sender, System.EventArgs e)
		{
			/// Both the dropdown control as well as text box is used to enter the URL.
			/// Check whether Dropdown is used to enter URL or not
			if(rdddl.Checked)
			{
				lbURL.Items.Add(ddlUrls.SelectedValue);
				txtEnterUrl.Enabled=false;
				ddlUrls.Enabled=true;
			}
			else if(rdtxt.Checked)
			{
				/// Check whether URL starts with http; if not following text will be added at the begining
				if(!(txtEnterUrl.Text.ToUpper().StartsWith("http://".ToUpper())) && !(txtEnterUrl.Text.ToUpper().StartsWith("https://".ToUpper())))
					txtEnterUrl.Text = "http://" + txtEnterUrl.Text;

				lbURL.Items.Add(txtEnterUrl.Text);
				ddlUrls.Enabled=false;
				txtEnterUrl.Enabled=true;
				/// Set the text to "http://" from resource file
				txtEnterUrl.Text = stringManager.GetString("strHttp");
			}
			lblMsg.Text = stringManager.GetString("strBlank");
			lblCreated.Text = stringManager.GetString("strBlank");
			lblCreatedBottom.Text = stringManager.GetString("strBlank");
			hlOpenXML.Text = stringManager.GetString("strBlank");
			hlOpenXMLTop.Text = stringManager.GetString("strBlank");
			hlViewError.Text = stringManager.GetString("strBlank");
		}

		/// <summary>
		/// Method to Filter the Item
		/// </summary>
		/// <returns></returns>
		private string FilterItem()
		{
			string strFilterItem = string.Empty; 
			string strFilter = ddlitem.SelectedValue.ToLower();

			switch(strFilter)
			{
				case "title":
					strFilterItem= "title";
					break;
				case "description":
					strFilterItem="description";
					break;
				default:
					break;
			}

			return strFilterItem;
		}

		/// <summary>
		/// Method to filter the operation
		/// </summary>
		/// <returns></returns>
		private string FilterOperation()
		{
			string strFilterOperation = string.Empty; 
			string strFilter = ddloption.SelectedValue.ToLower();

			switch(strFilter)
			{
				case "startswith":
					strFilterOperation = "startswith";
					break;
				case "endswith":
					strFilterOperation = "endswith";
					break;
				case "contains":
					strFilterOperation = "contains";
					break;
				case "equals":
					strFilterOperation = "equals";
					break;
				case "notequals":
					strFilterOperation = "notequals";
					break;
				default:
					break;
			}
			return strFilterOperation; 
		}

		/// <summary>
		/// Method to laod the feeds from the given URL List
		/// </summary>
		private void LoadFeeds()
		{
			try
			{
				/// To load the license information 
				Samples.Opml.License.LoadLicense();

				/// To create an OpmlDoc
				OpmlDoc objNewDoc = new OpmlDoc();
				objNewDoc.Version = "2.0";
				objNewDoc.Head.Title = txtHeadTitle.Text;
				objNewDoc.Head.OwnerName = txtHeadOwner.Text;
				objNewDoc.Head.DateCreated = DateTime.UtcNow.ToString("r");

				/// Iterate through the ListBox to load values from each URL
				for(int i =0 ; i <= lbURL.Items.Count -1; i ++)
				{
					if(!AddressCheck.IsAllowed(lbURL.Items[i].Value))
						throw new ArgumentOutOfRangeException("lbURL");
					OpmlDoc objOpmlDoc = OpmlDoc.Load(lbURL.Items[i].Value);

					foreach(Outline objOutline in objOpmlDoc.Body.Outlines)
					{
						foreach(Outline objSubOutline in objOutline.Outlines)
						{
							if(ApplyConstraint(objSubOutline)==true)
							{ 
								objNewDoc.Body.Outlines.Add(objSubOutline);
							}
						}
					}
				}
				if(objNewDoc.Body.Outlines.Count!=0)
				{
					// Stores the Opml Doc in the Session. The Session value is displayed in the OpmlShowFeed.aspx
					Session.Add("FeedShow",objNewDoc);
					lblCreated.Text = stringManager.GetString("strCreated");
					lblCreatedBottom.Text = stringManager.GetString("strCreated");
					hlOpenXML.Text = stringManager.GetString("strClick");
					hlOpenXMLTop.Text =stringManager.GetString("strClick");
					/// Sets the hyperlink navigate URL to OpmlShowFeed.aspx
					hlOpenXML.NavigateUrl = "OpmlShowFeed.aspx";
					hlOpenXMLTop.NavigateUrl = "OpmlShowFeed.aspx";
					/// Sets the hypelink target attribute to "_blank"
					hlOpenXML.Target = "_blank";
					hlOpenXMLTop.Target = "_blank";
					lblMsg.Text =stringManager.GetString("strBlank");
				}
				else
				{
					lblCreated.Text = stringManager.GetString("strBlank");
					lblCreatedBottom.Text = stringManager.GetString("strBlank");
					hlOpenXML.Text = stringManager.GetString("strBlank");
					hlOpenXMLTop.Text = stringManager.GetString("strBlank");
					/// Message will be retrieved from resource file (SamplesResource.resx and SamplesResource.de.resx)
					/// depending on the language setting in webconfig. 
					lblMsg.Text =stringManager.GetString("strNoMatch");
				}
				hlViewError.Text = stringManager.GetString("strBlank");
				hlViewError.NavigateUrl = stringManager.GetString("strBlank");
				lblError.Text = stringManager.GetString("strBlank");
			}
			catch(LandaBex.ExceptionFramework.InvalidLicenseException exp)
			{
				lblCreated.Text = stringManager.GetString("strBlank");
				lblCreatedBottom.Text = stringManager.GetString("strBlank");
				hlOpenXML.Text = stringManager.GetString("strBlank");
				hlOpenXMLTop.Text = stringManager.GetString("strBlank");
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
				hlOpenXMLTop.Text = stringManager.GetString("strBlank");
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
				hlOpenXMLTop.Text = stringManager.GetString("strBlank");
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
		/// Method to apply the contraint
		/// </summary>
		/// <param name="objOutline"></param>
		/// <returns></returns>
		private bool ApplyConstraint(Outline objOutline)
		{
			/// Check whether the filter keyword is empty or not. if it is emty
			/// no need to filter rest of the operation. 
			if(txtKeyword.Text.Length==0)
			{
				return true;
			}

			/// Filter the item (title or description), for which the operation is required
			string strItem = FilterItem();
			/// Filter the operation, depending on the title or description.
			string strOperation = FilterOperation();
			/// (Title)Check whether the filter condition is title or not
			if(strItem == "title")
			{
				/// Check for not null condition.
				if(objOutline.Title != null)
				{
					// Apply the selected item chosen in the drop down. Based on that, appropriate actions are taken
					// If operation is "startswith", then check whether the title of an outline starts with the 
					// search keyword. If yes , return true and insert the outline in the resultset.
					if(strOperation == "startswith")
					{
						if(objOutline.Title.ToLower().StartsWith(txtKeyword.Text.ToLower()))
							return true;
						else
							return false;
					}
					else if(strOperation == "endswith")
					{
						if(objOutline.Title.ToLower().EndsWith(txtKeyword.Text.ToLower()))
							return true;
						else
							return false;
					}
					else if(strOperation == "contains")
					{
						if(objOutline.Title.ToLower().IndexOf(txtKeyword.Text.ToLower()) != -1)
							return true;
						else
							return false;
					}
					else if(strOperation == "equals")
					{
						if(string.Compare(objOutline.Title,txtKeyword.Text,true,CultureInfo.CurrentCulture)==0)
							return true;
						else
							return false;
					}
					else if(strOperation == "notequals")
					{
						if(!(string.Compare(objOutline.Title,txtKeyword.Text,true,CultureInfo.CurrentCulture)==0))
							return true;
						else
							return false;
					}
				}
			}
			// if the filter is on description, then it compares the outline description with the keyword and
			// return true or false.
			else if(strItem == "description")
			{
				/// Check for not null condition.
				if(objOutline.Description !=null)
				{
					if(strOperation == "startswith")
					{
						if(objOutline.Description.ToLower().StartsWith(txtKeyword.Text.ToLower()))
							return true;
						else
							return false;
					}
					else if(strOperation == "endswith")
					{
						if(objOutline.Description.ToLower().EndsWith(txtKeyword.Text.ToLower()))
							return true;
						else
							return false;
					}
					else if(strOperation == "contains")
					{
						if(objOutline.Description.ToLower().IndexOf(txtKeyword.Text.ToLower()) != -1)
							return true;
						else
							return false;
					}
					else if(strOperation == "equals")
					{
						if(string.Compare(objOutline.Description,txtKeyword.Text,true,CultureInfo.CurrentCulture)==0)
							return true;
						else
							return false;
					}
					else if(strOperation == "notequals")
					{
						if(!(string.Compare(objOutline.Description,txtKeyword.Text,true,CultureInfo.CurrentCulture)==0))
							return true;
						else
							return false;
					}
				}
			}
			return false;
		}
  
		protected void btnAggregate_Click(object sender, System.EventArgs e)
		{
			LoadFeeds();
		}

		protected void btnRemove_Click(object sender, System.EventArgs e)
		{
			if(lbURL.SelectedIndex >-1)
				lbURL.Items.Remove(lbURL.SelectedItem);
			lblMsg.Text = stringManager.GetString("strBlank");
			lblCreated.Text = stringManager.GetString("strBlank");
			lblCreatedBottom.Text = stringManager.GetString("strBlank");
			hlOpenXML.Text = stringManager.GetString("strBlank");
			hlOpenXMLTop.Text = stringManager.GetString("strBlank");
			hlViewError.Text = stringManager.GetString("strBlank");
		}

	}
}
