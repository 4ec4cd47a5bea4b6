/*
 * Lets the user build a list of OPML source addresses and merge them into one OPML 2.0 outline. On
 * the first request, Page_Load fills the choice lists and attaches client-side click handlers.
 * btnAddUrls_Click and btnRemove_Click edit the lbURL list box. btnAggregate_Click runs LoadFeeds,
 * which loads the license and then each listed address. It keeps only the child outlines of each
 * top-level outline that pass ApplyConstraint, using the keyword, field and operation the user
 * chose. A non-empty result is stored in Session under "FeedShow" and linked to OpmlShowFeed.aspx.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using LandaBex.Opml;
using LandaBex.ExceptionFramework;
using System.Text;

namespace Samples.Samples.Opml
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
		/// Every user-visible string on the page comes from the "Samples.SamplesResource" resources
		/// in the executing assembly, through this manager created in the constructor.
		/// </summary>
		private ResourceManager stringManager;
		public OpmlCombine()
		{
			stringManager = new ResourceManager("Samples.SamplesResource", Assembly.GetExecutingAssembly());
		}
		
		#region Web Form Designer generated code

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Setup runs only on the first request, because list items kept from earlier requests
			// would be added a second time by FillUrls on a postback.
			if (!IsPostBack)
			{
				FillUrls();
				// The text box starts disabled and the dropdown radio checked, so the page opens
				// in dropdown mode, matching the radio that is selected.
				txtEnterUrl.Enabled = false;
				rdddl.Checked = true;
				rdddl.Attributes.Add("OnClick", "return EnableDisable();");
				rdtxt.Attributes.Add("OnClick", "return EnableDisable();");

				txtHeadTitle.Text = stringManager.GetString("strHeadTitle");
				txtHeadOwner.Text = stringManager.GetString("strOwner");

				// A client function that returns false cancels the submit, so the server click
				// handlers below run only when the script lets the postback go ahead.
				btnAddUrls.Attributes.Add("OnClick","return AddUrls();");
				btnAggregate.Attributes.Add("OnClick", "return Aggregate();");

				hlViewError.Attributes.Add("OnClick", "return ShowError();");
			}
		}

		protected override void OnInit(EventArgs e)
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
		/// Text and value are the same for each item, except "Not Equals", whose value "NotEquals"
		/// lowercases to the "notequals" that FilterOperation expects.
		/// </summary>
		private void FillUrls()
		{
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

		/// <summary>
		/// The radio buttons choose the source of the new entry: the selected dropdown address or
		/// the typed text. If neither is checked, nothing is added, but the result texts are still
		/// cleared. The same address can be added more than once, and it is then loaded more than
		/// once.
		/// </summary>
		protected void btnAddUrls_Click(object sender, System.EventArgs e)
		{
			if(rdddl.Checked)
			{
				lbURL.Items.Add(ddlUrls.SelectedValue);
				txtEnterUrl.Enabled=false;
				ddlUrls.Enabled=true;
			}
			else if(rdtxt.Checked)
			{
				if(!txtEnterUrl.Text.ToUpper().StartsWith("http://".ToUpper()) && !txtEnterUrl.Text.ToUpper().StartsWith("https://".ToUpper()))
					txtEnterUrl.Text = "http://" + txtEnterUrl.Text;

				lbURL.Items.Add(txtEnterUrl.Text);
				ddlUrls.Enabled=false;
				txtEnterUrl.Enabled=true;
				// After an add, the box is reset to the resource text "strHttp", ready for the
				// next address.
				txtEnterUrl.Text = stringManager.GetString("strHttp");
			}

			// Clearing the result and error texts keeps a link from an earlier run from showing
			// after the list has changed. The "FeedShow" session entry is not touched here.
			lblMsg.Text = stringManager.GetString("strBlank");
			lblCreated.Text = stringManager.GetString("strBlank");
			lblCreatedBottom.Text = stringManager.GetString("strBlank");
			hlOpenXML.Text = stringManager.GetString("strBlank");
			hlOpenXMLTop.Text = stringManager.GetString("strBlank");
			hlViewError.Text = stringManager.GetString("strBlank");
		}


		/// <summary>
		/// Maps the selected field to the lowercase name that ApplyConstraint tests. For example,
		/// "Description" becomes "description". Any other value yields an empty string, which makes
		/// ApplyConstraint reject every outline while a keyword is set.
		/// </summary>
		private string FilterItem()
		{
			string item = string.Empty;
			string fromddl = ddlitem.SelectedValue.ToLower();

			if (fromddl == "title")
				item = "title";
			else if (fromddl == "description")      
				item = "description";

			return item;
		}

		/// <summary>
		/// Works like FilterItem for the comparison. An unknown value gives an empty string, so no
		/// outline matches.
		/// </summary>
		private string FilterOperation()
		{
			string option = string.Empty;
			string fromddl = ddloption.SelectedValue.ToLower();
        
			if (fromddl == "startswith")
				option = "startswith";
			else if (fromddl == "endswith")      
				option = "endswith";
			else if (fromddl == "contains")      
				option = "contains";
			else if (fromddl == "equals")      
				option = "equals";
			else if (fromddl == "notequals")      
				option = "notequals";

			return option;
		}
    
		private void LoadFeeds()
		{
			OpmlDoc oDoc;

			try
			{
				// The license has to be loaded before any OpmlDoc is created or loaded. A failure
				// here is caught by one of the two license handlers below.
				License.LoadLicense();

				// Make a OPML 2.0 document
				oDoc = new OpmlDoc();
				// The merged document is always written as version 2.0, whatever the versions of
				// its sources.
				oDoc.Version = "2.0";
				oDoc.Head.Title = txtHeadTitle.Text;
				oDoc.Head.OwnerName = txtHeadOwner.Text;
				// The "r" format writes the UTC time in the RFC 1123 pattern.
				oDoc.Head.DateCreated = DateTime.UtcNow.ToString("r");

				//add all outlines
				for(int j= 0 ; j<lbURL.Items.Count; j++)
				{
					OpmlDoc feeds;
					// If AddressCheck.IsAllowed rejects an address, the whole run stops at that
					// entry and reaches the general catch. Outlines gathered so far are dropped,
					// because nothing has been stored yet.
					if(!AddressCheck.IsAllowed(lbURL.Items[j].Value))
						throw new ArgumentOutOfRangeException("lbURL");
					feeds = OpmlDoc.Load(lbURL.Items[j].Value);

					// Top-level outlines are never added themselves. Only their direct children
					// that pass ApplyConstraint are added.
					foreach (Outline objOutline in feeds.Body.Outlines)
					{
						foreach(Outline objOutlineChild in objOutline.Outlines)
						{
							if(ApplyConstraint(objOutlineChild) == true)
								oDoc.Body.Outlines.Add(objOutlineChild);
						}
					}
				}

				// Only a non-empty result is stored. When nothing matches, "strNoMatch" is shown
				// and any earlier "FeedShow" entry is left in place.
				if(oDoc.Body.Outlines.Count != 0)
				{
					//keep the doc in session, we can not serialize HttpContext so save into the 
					//session. A better idea is to serialize the contents and store them creating new 
					//transient objects on page load.

					Session.Add("FeedShow",oDoc);

					lblCreated.Text = stringManager.GetString("strCreated");
					lblCreatedBottom.Text = stringManager.GetString("strCreated");
					hlOpenXML.Text = stringManager.GetString("strClick");
					hlOpenXMLTop.Text = stringManager.GetString("strClick");
					// Both links open the viewer page in a new window.
					hlOpenXML.NavigateUrl = "OpmlShowFeed.aspx";
					hlOpenXMLTop.NavigateUrl = "OpmlShowFeed.aspx";
					hlOpenXML.Target="_blank";
					hlOpenXMLTop.Target="_blank";
					lblMsg.Text= stringManager.GetString("strBlank");
				}
				else
				{
					lblCreated.Text = stringManager.GetString("strBlank");
					lblCreatedBottom.Text = stringManager.GetString("strBlank");
					hlOpenXML.Text= stringManager.GetString("strBlank");
					hlOpenXMLTop.Text= stringManager.GetString("strBlank");
					lblMsg.Text= stringManager.GetString("strNoMatch");
				}
		
				// A successful run hides any error link and message left by an earlier failure.
				hlViewError.Text = stringManager.GetString("strBlank");
				hlViewError.NavigateUrl= stringManager.GetString("strBlank");
				lblError.Text = stringManager.GetString("strBlank");
			}
			catch(InvalidLicenseException ex)
			{
				lblCreated.Text = stringManager.GetString("strBlank");
				lblCreatedBottom.Text = stringManager.GetString("strBlank");
				hlOpenXML.Text= stringManager.GetString("strBlank");
				hlOpenXMLTop.Text= stringManager.GetString("strBlank");
				lblMsg.Text= stringManager.GetString("strLicenseException");
				Session["FeedShow"] = null;

				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl="#";
				lblError.Text = ex.Message;
			}
			catch(InvalidLicenseInfoException ex)
			{
				lblCreated.Text = stringManager.GetString("strBlank");
				lblCreatedBottom.Text = stringManager.GetString("strBlank");
				hlOpenXML.Text= stringManager.GetString("strBlank");
				hlOpenXMLTop.Text= stringManager.GetString("strBlank");
				lblMsg.Text= stringManager.GetString("strInvalidLicenseInfo");
				Session["FeedShow"] = null;

				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl="#";
				lblError.Text = ex.Message;
			}
			catch(Exception ex)
			{
				lblCreated.Text = stringManager.GetString("strBlank");
				lblCreatedBottom.Text = stringManager.GetString("strBlank");
				hlOpenXML.Text= stringManager.GetString("strBlank");
				hlOpenXMLTop.Text= stringManager.GetString("strBlank");
				lblMsg.Text= stringManager.GetString("strErrorCreating");
				Session["FeedShow"] = null;

				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl="#";
				lblError.Text = ex.Message;
			}
                    
		}

		//filtering of outlines    
		private bool ApplyConstraint(Outline objOutline)
		{
			//enforce filteing
			string strFilteringItem, strFilteringOperation;
			// An empty keyword lets every outline through, whatever field and operation are
			// selected.
			if (txtKeyword.Text.Length == 0) 
			{ 
				return true; 
			} 

			// Starts-with, ends-with and contains lowercase both strings. Equals and not-equals
			// use a case-insensitive String.Compare in the current culture. For example, with
			// keyword "News" and title "Tech news": contains and ends-with pass, starts-with
			// fails, and equals fails while not-equals passes.
			strFilteringItem = FilterItem();
			strFilteringOperation = FilterOperation();

			//start of if
			if (strFilteringItem == "title")
			{
				// A null title skips every test and reaches the final false, so such an outline is
				// rejected even under "notequals".
				if (objOutline.Title != null)
				{
					if (strFilteringOperation == "startswith")
					{
						if (objOutline.Title.ToLower().StartsWith(txtKeyword.Text.ToLower()))
							return true;

						return false;
					}
					else if (strFilteringOperation == "endswith")
					{
						if (objOutline.Title.ToLower().EndsWith(txtKeyword.Text.ToLower()))
							return true;

						return false;
					}
					else if (strFilteringOperation == "contains")
					{
						if (objOutline.Title.ToLower().IndexOf(txtKeyword.Text.ToLower()) == -1)
							return false;
						
						return true;

					}
					else if (strFilteringOperation == "equals")
					{
						if (String.Compare(objOutline.Title, txtKeyword.Text, true, System.Globalization.CultureInfo.CurrentCulture) == 0)
							return true;

						return false;
					}
					else if (strFilteringOperation == "notequals")
					{
						if (String.Compare(objOutline.Title, txtKeyword.Text, true, System.Globalization.CultureInfo.CurrentCulture) != 0)
							return true;

						return false;
					}

				}
			}
			else if (strFilteringItem == "description")
			{
				// A null description is handled the same way as a null title.
				if (objOutline.Description != null)
				{
					if (strFilteringOperation == "startswith")
					{
						if (objOutline.Description.ToLower().StartsWith(txtKeyword.Text.ToLower()))
							return true;

						return false;
					}
					else if (strFilteringOperation == "endswith")
					{
						if (objOutline.Description.ToLower().EndsWith(txtKeyword.Text.ToLower()))
							return true;

						return false;
					}
					else if (strFilteringOperation == "contains")
					{
						if (objOutline.Description.ToLower().IndexOf(txtKeyword.Text.ToLower()) == -1)
							return false;
						
						return true;
					}
					else if (strFilteringOperation == "equals")
					{
						if (String.Compare(objOutline.Description, txtKeyword.Text, true, System.Globalization.CultureInfo.CurrentCulture) == 0)
							return true;

						return false;
					}
					else if (strFilteringOperation == "notequals")
					{
						if (String.Compare(objOutline.Description, txtKeyword.Text, true, System.Globalization.CultureInfo.CurrentCulture) != 0)
							return true;

						return false;
					}
				}
			}//end of if

			

			// Reached when the field or operation is unrecognised or the chosen field is null.
			return false;
		}

		protected void btnAggregate_Click(object sender, System.EventArgs e)
		{
			// Each click rebuilds the result from the current list, so earlier results are never
			// merged into the new one.
			LoadFeeds();
		}

		protected void btnRemove_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected. The click then only clears the texts.
			if(lbURL.SelectedIndex > -1)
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
