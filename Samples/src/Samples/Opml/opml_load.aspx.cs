/*
 * Loads an OPML document from a listed sample URL or a typed address and shows its head and
 * outlines in two data grids. On the first request LoadAttributes fills the URL list and sets
 * select-URL mode with client handlers. The Load button postback runs btnLoad_Click, which loads
 * the license and the document, then turns it through OpmlLoadGrid into a DataSet: table 0 holds
 * head fields, table 1 outline attributes. Both tables are HTML-encoded before binding, and the
 * ItemCreated handlers wired in InitializeComponent style the data rows. Each failure hides the
 * grids, resets to select-URL mode and shows the exception text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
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
	/// Summary description for OpmlLoad.
	/// </summary>
	public class OpmlLoad : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm SampleForm;
		protected System.Web.UI.WebControls.RadioButton rdSelectUrl;
		protected System.Web.UI.WebControls.DropDownList ddlURL;
		protected System.Web.UI.WebControls.RadioButton rdEnterUrl;
		protected System.Web.UI.WebControls.TextBox txtUrl;
		protected System.Web.UI.WebControls.Button btnLoad;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Label lblFeed;
		protected System.Web.UI.WebControls.DataGrid dgRssFeed;
		protected System.Web.UI.WebControls.Label lblEntry;
		protected System.Web.UI.WebControls.DataGrid dgItem;
		protected System.Web.UI.WebControls.HyperLink hlViewError;
		protected System.Web.UI.WebControls.Label lblError;
		
		private ResourceManager stringManager;
		
		#region " Web Form Designer Generated Code "

		/// <summary>
		/// Static and shared by every instance; the constructor's lock guards it because pages for
		/// concurrent requests are built on different threads.
		/// </summary>
		private static System.Collections.ArrayList __ENCList = new System.Collections.ArrayList();
		
		public OpmlLoad()
		{
			lock(__ENCList) {
				// References to pages already collected are dropped, so the list holds live pages only.
				for(int i = __ENCList.Count - 1; i >= 0; i--)
					if(!((WeakReference)__ENCList[i]).IsAlive)
						__ENCList.RemoveAt(i);
				__ENCList.Add(new WeakReference(this));
			}
			
			// Label texts, default URLs and the resource text compared against OpmlException
			// messages all come from these keyed resources.
			stringManager = new ResourceManager("Samples.SamplesResource",System.Reflection.Assembly.GetExecutingAssembly());			
		}
		

		#endregion
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Only the first request fills the URL list; on postbacks its items return from view
			// state, so calling fillURLs again would duplicate them.
			if(!(IsPostBack)){  
				LoadAttributes();
				hlViewError.Attributes.Add("OnClick","return ShowError();");
			}
		}

		/// <summary>
		/// Raises the <see Langword="Init" /> event.
		/// </summary>
		/// <param name="e">An <see Langword="EventArgs" /> that contains the event data.</param>
		protected override void OnInit(EventArgs e)
		{
			// InitializeComponent attaches the ItemCreated handlers; they must be in place before
			// the DataBind calls in btnLoad_Click, or the rows are created unstyled.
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
			this.dgRssFeed.ItemCreated += new DataGridItemEventHandler(this.dgRssFeed_ItemCreated);
			this.dgItem.ItemCreated += new DataGridItemEventHandler(this.dgItem_ItemCreated);
		}
		#endregion

		protected void btnLoad_Click(object sender, System.EventArgs e)
		{
			OpmlDoc doc =null;
			try{
				License.LoadLicense();
				// Select mode loads the drop-down value directly and puts the controls back into
				// that mode: text box disabled and reset to the strHttp default.
				if(rdSelectUrl.Checked){
					doc = OpmlDoc.Load(ddlURL.SelectedValue);
					ddlURL.Enabled = true;
					txtUrl.Enabled = false;
					txtUrl.Text = stringManager.GetString("strHttp");
				}else{
					if(!txtUrl.Text.ToUpper().StartsWith("http://".ToUpper()) && !txtUrl.Text.ToUpper().StartsWith("https://".ToUpper()))
						txtUrl.Text = "http://" + txtUrl.Text;
					// A rejected address throws before any load, and the final catch reports it as
					// a reading error.
					if(!AddressCheck.IsAllowed(txtUrl.Text))
						throw new ArgumentOutOfRangeException("txtUrl");
					doc = OpmlDoc.Load(txtUrl.Text);
					txtUrl.Enabled = true;
					ddlURL.Enabled = false;
				}
				// Depends on the table order set in OpmlLoadGrid: index 0 is the head table, index
				// 1 the outline table.
				DataSet ds = OpmlLoadGrid(doc);
				dgRssFeed.DataSource = ds.Tables[0];
				dgRssFeed.DataBind();
				dgItem.DataSource = ds.Tables[1];
				dgItem.DataBind();
				lblFeed.Text = stringManager.GetString("strHeadGridTitle");
				lblEntry.Text = stringManager.GetString("strBodyGridTitle");
				dgRssFeed.Visible = true;
				dgItem.Visible = true;
			
				lblMsg.Text = stringManager.GetString("strBlank");
				hlViewError.Text = stringManager.GetString("strBlank");
				hlViewError.NavigateUrl = stringManager.GetString("strBlank");
				lblError.Text = stringManager.GetString("strBlank");

				// Response.Write in the event handler emits this script ahead of the rendered page
				// markup; the script moves the browser to the bm anchor.
				Response.Write("<script language=javascript>window.navigate('#bm');</script>");
			
			}catch(LandaBex.ExceptionFramework.OpmlException opmlX){
				// Each error path returns the form to select-URL mode, clears the grid titles,
				// hides both grids and puts the exception message behind the view-error link.
				txtUrl.Enabled = false;
				txtUrl.Text = stringManager.GetString("strHttp");
				rdSelectUrl.Checked = true;
				rdEnterUrl.Checked = false;
				// An OpmlException counts as a license problem only when its message exactly
				// equals the strUnlicensed resource text; any other message is reported as a
				// reading error.
				if(opmlX.Message == stringManager.GetString("strUnlicensed"))
					lblMsg.Text = stringManager.GetString("strLicenseException");
				else
				{
					lblMsg.Text = stringManager.GetString("strErrorReading");
				}
				lblFeed.Text = stringManager.GetString("strBlank");
				lblEntry.Text = stringManager.GetString("strBlank");
				dgRssFeed.Visible = false;
				dgItem.Visible = false;
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = opmlX.Message;

			}catch(LandaBex.ExceptionFramework.InvalidLicenseInfoException iLI){
				txtUrl.Enabled = false;
				txtUrl.Text = stringManager.GetString("strHttp");
				rdSelectUrl.Checked = true;
				rdEnterUrl.Checked = false;
				lblMsg.Text = stringManager.GetString("strInvalidLicenseInfo");
				lblFeed.Text = stringManager.GetString("strBlank");
				lblEntry.Text = stringManager.GetString("strBlank");
				dgRssFeed.Visible = false;
				dgItem.Visible = false;
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = iLI.Message;
			}catch(LandaBex.ExceptionFramework.InvalidLicenseException iLE){
				txtUrl.Enabled = false;
				txtUrl.Text = stringManager.GetString("strHttp");
				rdSelectUrl.Checked = true;
				rdEnterUrl.Checked = false;
				lblMsg.Text = stringManager.GetString("strLicenseException");
				lblFeed.Text = stringManager.GetString("strBlank");
				lblEntry.Text = stringManager.GetString("strBlank");
				dgRssFeed.Visible = false;
				dgItem.Visible = false;
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = iLE.Message;
			}catch(Exception except){
				txtUrl.Enabled = false;
				txtUrl.Text = stringManager.GetString("strHttp");
				rdSelectUrl.Checked = true;
				rdEnterUrl.Checked = false;
				lblMsg.Text = stringManager.GetString("strErrorReading");
				lblFeed.Text = stringManager.GetString("strBlank");
				lblEntry.Text = stringManager.GetString("strBlank");
				dgRssFeed.Visible = false;
				dgItem.Visible = false;
				hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
				lblError.Text = except.Message; 			
			}
		}

		/// <summary>
		/// Both tables share three string columns but use them differently. Head rows fill Element
		/// and Value, while outline rows fill Attribute/Tag and Value, apart from each outline's
		/// marker row. The version row is the head exception: it is always the first row and is
		/// named in Attribute/Tag.
		/// </summary>
		private DataSet OpmlLoadGrid(OpmlDoc doc){
			DataSet dataSet = new DataSet();
			// The invariant culture keeps comparisons and sorting in these tables independent of
			// the server culture.
			dataSet.Locale = System.Globalization.CultureInfo.InvariantCulture;
			DataTable table = new DataTable("OpmlTable");
			table.Locale = System.Globalization.CultureInfo.InvariantCulture;
			
			// Here a Table with Columns will create, to store all the Main Elements or Opml
			DataColumn column = new DataColumn("Element", System.Type.GetType("System.String"));
			table.Columns.Add(column);
			column = new DataColumn("Attribute/Tag", System.Type.GetType("System.String"));
			table.Columns.Add(column);
			column = new DataColumn("Value", System.Type.GetType("System.String"));
			table.Columns.Add(column);
								
			// Here a Row will create and all this values we be inserted in the corresponding fields or columns
			DataRow row =  table.NewRow(); 
			row["Attribute/Tag"] = "Version";
			row["Value"] = doc.Version;
			table.Rows.Add(row);
			// Each head field adds a row only when it is not null, so a document with only a
			// version and title gives two head rows.
			if(doc.Head.Title != null){
				row = table.NewRow(); 
				row["Element"] = "Title";
				row["Value"] = doc.Head.Title;
				table.Rows.Add(row);
			}if(doc.Head.DateCreated != null){
				row = table.NewRow(); 
				row["Element"] = "Date Created";
				row["Value"] = doc.Head.DateCreated;
				table.Rows.Add(row);
			}if(doc.Head.DateModified != null){
				row = table.NewRow(); 
				row["Element"] = "Date Modified";
				row["Value"] = doc.Head.DateModified;
				table.Rows.Add(row);
			}if(doc.Head.OwnerName != null){
				row = table.NewRow(); 
				row["Element"] = "Owner Name";
				row["Value"] = doc.Head.OwnerName;
				table.Rows.Add(row);
			}if(doc.Head.OwnerEmail != null){
				row = table.NewRow(); 
				row["Element"] = "Owner Email";
				row["Value"] = doc.Head.OwnerEmail;
				table.Rows.Add(row);
			}if(doc.Head.ExpansionState != null){
				// Expansion state is also skipped when its Length is 0, so an empty value adds no
				// row.
				if(doc.Head.ExpansionState.Length != 0){	
					row = table.NewRow(); 
					row["Element"] = "Expansion State";
					row["Value"] = doc.Head.ExpansionState;
					table.Rows.Add(row);
				}
			}if(doc.Head.VertScrollState != null){
				row = table.NewRow(); 
				row["Element"] = "VertScrollState";
				row["Value"] = doc.Head.VertScrollState;
				table.Rows.Add(row);
			}if(doc.Head.WindowTop != null){
				row = table.NewRow(); 
				row["Element"] = "Window Top";
				row["Value"] = doc.Head.WindowTop;
				table.Rows.Add(row);
			}if(doc.Head.WindowLeft != null){
				row = table.NewRow(); 
				row["Element"] = "Window Left";
				row["Value"] = doc.Head.WindowLeft;
				table.Rows.Add(row);
			}if(doc.Head.WindowBottom != null){
				row = table.NewRow(); 
				row["Element"] = "Window Bottom";
				row["Value"] = doc.Head.WindowBottom;
				table.Rows.Add(row);
			}if(doc.Head.WindowRight != null){
				row = table.NewRow(); 
				row["Element"] = "Window Right";
				row["Value"] = doc.Head.WindowRight;
				table.Rows.Add(row);
			}if(doc.Head.OwnerId != null){
				row = table.NewRow(); 
				row["Element"] = "Owner Id";
				row["Value"] = doc.Head.OwnerId;
				table.Rows.Add(row);
			}if(doc.Head.Docs != null){
				row = table.NewRow(); 
				row["Element"] = "Docs";
				row["Value"] = doc.Head.Docs;
				table.Rows.Add(row);
			}

			// Calling a function to fill the Items of the Feed(OPML)
			DataTable outlineTable = OpmlGridOutline(doc.Body.Outlines);
			// Encoding runs after both tables are complete, so each string cell, including text
			// already passed through XMLEncoding, is encoded once before binding.
			HtmlEncodeValues(table);
			HtmlEncodeValues(outlineTable);
			// The order of these adds sets the indexes that btnLoad_Click binds: head first,
			// outlines second.
			dataSet.Tables.Add(table);
			dataSet.Tables.Add(outlineTable);

			return dataSet;
		}

		// The grids show each value as text, so markup in a document is encoded before it is bound.
		private static void HtmlEncodeValues(DataTable table){
			foreach(DataRow row in table.Rows){
				foreach(DataColumn column in table.Columns){
					// Cells never assigned hold DBNull, which the as cast turns into null, so they
					// are skipped; a value "a<b" becomes "a&lt;b".
					string value = row[column] as string;
					if(value != null)
						row[column] = HttpUtility.HtmlEncode(value);
				}
			}
		}
		
		/// <summary>
		/// Each outline in the collection gets a marker row with Element set to Outline, then one
		/// row per non-null attribute named in Attribute/Tag; an outline with only Title and Text
		/// set yields three rows.
		/// </summary>
		private DataTable OpmlGridOutline(OutlineCollection outlineCol){
			DataTable table = new DataTable();	
			table.Locale = System.Globalization.CultureInfo.InvariantCulture;
			// Here a Table with Columns will create, to store all the Main Elements or Outline Elements
			DataColumn column = new DataColumn("Element",System.Type.GetType("System.String"));
			table.Columns.Add(column);
			column = new DataColumn("Attribute/Tag",System.Type.GetType("System.String"));
			table.Columns.Add(column);
			column = new DataColumn("Value",System.Type.GetType("System.String"));
			table.Columns.Add(column);
			
			DataRow row;
			// Here the information of the all items of the Feed(OPML) is inserted into the corresponding fields or columns
			foreach(Outline outline in outlineCol){ 
				row = table.NewRow();
				row["Element"] = "Outline";
				table.Rows.Add(row);

				if(outline.Title != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "Title";
					row["Value"] = outline.Title;
					table.Rows.Add(row);
				}
				if(outline.Text != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "Text";
					// Text and Description pass through XMLEncoding; Title and the other
					// attributes are stored as read.
					row["Value"] = XMLEncoding(outline.Text);
					table.Rows.Add(row);
				}
				if(outline.Description != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "Description";
					row["Value"] = XMLEncoding(outline.Description);
					table.Rows.Add(row);
				}
				if(outline.Type != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "Type";
					row["Value"] = outline.Type;
					table.Rows.Add(row);
				}
				if(outline.Language != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "Languge";
					row["Value"] = outline.Language;
					table.Rows.Add(row);
				}
				if(outline.Version != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "Version";
					row["Value"] = outline.Version;
					table.Rows.Add(row);
				}
				if(outline.Category != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "Category";
					row["Value"] = outline.Category;
					table.Rows.Add(row);
				}
				if(outline.HTMLURL != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "Html Url";
					row["Value"] = outline.HTMLURL;
					table.Rows.Add(row);
				}
				if(outline.XMLURL != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "Xml Url";
					row["Value"] = outline.XMLURL;
					table.Rows.Add(row);
				}
				if(outline.Created != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "Created";
					row["Value"] = outline.Created;
					table.Rows.Add(row);
				}
				if(outline.IsBreakPoint != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "IsBreakPoint";
					row["Value"] = outline.IsBreakPoint;
					table.Rows.Add(row);
				}
				if(outline.IsComment != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "IsComment";
					row["Value"] = outline.IsComment;
					table.Rows.Add(row);
				}
				if(outline.Url != null){
					row = table.NewRow();  
					row["Attribute/Tag"] = "Url";
					row["Value"] = outline.Url;
					table.Rows.Add(row);
				}
			}

			return table;
		}
		

		private void dgRssFeed_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Header, footer and other non-data rows return here, so only Item and AlternatingItem
			// rows get styled. The three cells match the three table columns, with widths adding
			// to 100 percent.
			if (e.Item.ItemType != System.Web.UI.WebControls.ListItemType.Item & e.Item.ItemType != System.Web.UI.WebControls.ListItemType.AlternatingItem)
				return;
			e.Item.Cells[0].Width =  Unit.Percentage(15);
			e.Item.Cells[0].BackColor = System.Drawing.Color.Cornsilk;
			e.Item.Cells[1].Width =  Unit.Percentage(15);
			e.Item.Cells[1].ForeColor = System.Drawing.Color.Blue;
			e.Item.Cells[2].Width =  Unit.Percentage(70);
			e.Item.Cells[2].ForeColor = System.Drawing.Color.Red;
		}

		private void dgItem_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{  
			// Same styling as dgRssFeed_ItemCreated, applied to the outline grid.
			if (e.Item.ItemType != System.Web.UI.WebControls.ListItemType.Item & e.Item.ItemType != System.Web.UI.WebControls.ListItemType.AlternatingItem)
				return;
			e.Item.Cells[0].Width =  Unit.Percentage(15);
			e.Item.Cells[0].BackColor = System.Drawing.Color.Cornsilk;
			e.Item.Cells[1].Width =  Unit.Percentage(15);
			e.Item.Cells[1].ForeColor = System.Drawing.Color.Blue;
			e.Item.Cells[2].Width =  Unit.Percentage(70);
			e.Item.Cells[2].ForeColor = System.Drawing.Color.Red;
		}
		
		/// <summary>
		/// Sets the first-request state: both sample URLs listed, select mode on, and the text box
		/// disabled with the strHttp default. It also attaches client handlers to the radio buttons
		/// and to the Load button.
		/// </summary>
		private void LoadAttributes(){
			fillURLs();
			txtUrl.Enabled = false;
			txtUrl.Text = stringManager.GetString("strHttp");
			rdSelectUrl.Checked = true;
			
			lblFeed.Text = stringManager.GetString("strBlank");
			lblEntry.Text = stringManager.GetString("strBlank");
			
			rdSelectUrl.Attributes.Add("OnClick","return EnableDisableURLControls();");
			rdEnterUrl.Attributes.Add("OnClick","return EnableDisableURLControls();");
			btnLoad.Attributes.Add("OnClick","return checkURL();");
		}
		
		private void fillURLs(){
			// Text and value are both the resource string, so SelectedValue in btnLoad_Click is
			// the address itself.
			ddlURL.Items.Add(new ListItem(stringManager.GetString("strOpml10Url"),stringManager.GetString("strOpml10Url")));
			ddlURL.Items.Add(new ListItem(stringManager.GetString("strOpml20Url"),stringManager.GetString("strOpml20Url")));
		}

		/// <summary>
		/// Replaces the five entity sequences with their characters, then removes CR and LF and
		/// trims. &amp;amp; is replaced last, so "&amp;amp;lt;" becomes "&amp;lt;" rather than
		/// "&lt;". Text on several lines becomes one line with the pieces joined directly.
		/// HtmlEncodeValues later encodes the result again for display.
		/// </summary>
		private String XMLEncoding(String stitle){
			System.Text.StringBuilder source = new System.Text.StringBuilder(stitle);
			source.Replace("&apos;","'");
			source.Replace("&quot;","\"");
			source.Replace("&lt;","<");
			source.Replace("&gt;",">");
			source.Replace("&amp;","&");
			source.Replace("\n","");
			source.Replace("\r","");
			return source.ToString().Trim();
		}
	}
}
