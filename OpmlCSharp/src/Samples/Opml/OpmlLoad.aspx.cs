/*
 * Serves a web page that loads an OPML document from either a preset URL or one the user types,
 * and shows it in two grids. On a button click, btnLoad_Click loads the license and fetches the
 * document through OpmlDoc.Load. It then hands the document to OpmlLoadGrid, which builds one
 * table of head fields and, via OpmlGridOutline, one table of outline attributes, and HTML-encodes
 * every string cell before the tables are bound. Any exception inside the load resets the page to
 * dropdown mode, hides the grids and puts the error text behind a View Error link. All visible
 * text comes from one shared resource manager.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Resources;
using System.Reflection;
using System.Globalization;
using LandaBex.Opml;
using LandaBex.ExceptionFramework;

namespace Samples.Opml
{
	public class OpmlLoad : System.Web.UI.Page
	{
		/// <summary>
		/// Control fields are matched by ID to the controls declared in the page markup.
		/// </summary>
		protected HtmlForm SampleForm;
		protected RadioButton rdSelectUrl;
		protected DropDownList ddlURL;
		protected RadioButton rdEnterUrl;
		protected TextBox txtUrl;
		protected Button btnLoad;
		protected Label lblMsg;
		protected Label lblFeed;
		protected DataGrid dgRssFeed;
		protected Label lblEntry;
		protected DataGrid dgItem;
		protected HyperLink hlViewError;
		protected Label lblError;
		protected HtmlGenericControl divError;

		/// <summary>
		/// Labels, default URLs and messages are looked up by key in the Samples.SamplesResource
		/// resources of this assembly; GetString returns null for a key that is not there.
		/// </summary>
		private ResourceManager stringManager = new ResourceManager("Samples.SamplesResource", Assembly.GetExecutingAssembly());
		
		protected void Page_Load(object sender, EventArgs e)
		{
			// Setup runs only on the first request, so a postback does not overwrite the user's
			// selection before btnLoad_Click reads it.
			if (!IsPostBack)
			{
				LoadAttributes();
				// Returning the client script's result from OnClick lets that script cancel the
				// link's navigation by returning false.
				hlViewError.Attributes.Add("OnClick", "return ShowError();");
			}
		}

		/// <summary>
		/// The grid handlers are wired here, before base.OnInit, so they are attached before
		/// btnLoad_Click calls DataBind and the grids create their rows.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//required by designer and not for Codebehind.
			InitializeComponent();
			base.OnInit(e);
		}
		/// <summary>
		///   required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgRssFeed.ItemCreated +=
			    new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgRssFeed_ItemCreated);

			this.dgItem.ItemCreated +=
			    new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgItem_ItemCreated);
		}

		protected void btnLoad_Click(object sender, EventArgs e)
		{
			OpmlDoc doc = null;

			try
			{
				// Runs before anything is fetched, so any exception it throws skips the load and
				// goes straight to the catch blocks.
				License.LoadLicense();

				if (rdSelectUrl.Checked)
				{
					doc = OpmlDoc.Load(ddlURL.SelectedValue);
					ddlURL.Enabled = true;
					txtUrl.Enabled = false;
					txtUrl.Text = stringManager.GetString("strHttp");
				}
				else
				{
					if (!txtUrl.Text.ToUpper().StartsWith("http://".ToUpper()) && !txtUrl.Text.ToUpper().StartsWith("https://".ToUpper()))
						txtUrl.Text = "http://" + txtUrl.Text;
					// A URL that AddressCheck.IsAllowed rejects is never loaded; the
					// ArgumentOutOfRangeException falls through to the last catch, which shows the
					// strErrorReading message.
					if (!AddressCheck.IsAllowed(txtUrl.Text))
						throw new ArgumentOutOfRangeException("txtUrl");

					doc = OpmlDoc.Load(txtUrl.Text);

					txtUrl.Enabled = true;
					ddlURL.Enabled = false;
				}

				// Table 0 holds the head rows and table 1 the outline rows, in the order
				// OpmlLoadGrid adds them.
				DataSet ds = OpmlLoadGrid(doc);
				dgRssFeed.DataSource = ds.Tables[0];
				dgRssFeed.DataBind();

				dgItem.DataSource = ds.Tables[1];
				dgItem.DataBind();

				lblFeed.Text = stringManager.GetString("strHeadGridTitle");
				lblEntry.Text = stringManager.GetString("strBodyGridTitle");
				dgRssFeed.Visible = true;
				dgItem.Visible = true;
				// A successful load clears the message and the error link left over from an
				// earlier failed attempt.
				lblMsg.Text = stringManager.GetString("strBlank");
                hlViewError.Text = stringManager.GetString("strBlank");
				hlViewError.NavigateUrl = stringManager.GetString("strBlank");
				lblError.Text = stringManager.GetString("strBlank");

				// Emits a client script that navigates the browser to the #bm anchor after the
				// page renders.
				Response.Write("<script language=javascript>window.navigate('#bm');</script>");
			}
			catch (OpmlException ex)
			{
				// Each catch block resets the form to dropdown mode, hides both grids and shows
				// the View Error link; the blocks differ only in the text put in lblMsg.
				txtUrl.Enabled = false;
				txtUrl.Text = stringManager.GetString("strHttp");
				rdSelectUrl.Checked = true;
				rdEnterUrl.Checked = false;
               
				// The license case is recognised only by comparing the message text with the
				// strUnlicensed resource; any other OpmlException gets the generic read-error
				// message.
				if (ex.Message == stringManager.GetString("strUnlicensed"))
					lblMsg.Text = stringManager.GetString("strLicenseException");
				else
					lblMsg.Text = stringManager.GetString("strErrorReading");
				lblFeed.Text = stringManager.GetString("strBlank");
				lblEntry.Text = stringManager.GetString("strBlank");
				dgRssFeed.Visible = false;
				dgItem.Visible = false;
                hlViewError.Text = stringManager.GetString("strViewError");
				hlViewError.NavigateUrl = "#";
                // Encoding makes any markup characters in the message display as text instead of
                // being rendered.
                lblError.Text = HttpUtility.HtmlEncode(ex.Message);

			}
            catch (InvalidLicenseInfoException ex)
            {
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
                lblError.Text = HttpUtility.HtmlEncode(ex.Message);
            }
            catch (InvalidLicenseException ex)
            {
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
                lblError.Text = HttpUtility.HtmlEncode(ex.Message);
            }
            catch (Exception ex)
			{
                txtUrl.Enabled = false;
                txtUrl.Text = stringManager.GetString("strHttp");
                rdSelectUrl.Checked = true;
                rdEnterUrl.Checked = false;
                // Reached by any other exception, including a URL rejected by AddressCheck.
                lblMsg.Text = stringManager.GetString("strErrorReading");
                lblFeed.Text = stringManager.GetString("strBlank");
                lblEntry.Text = stringManager.GetString("strBlank");
                dgRssFeed.Visible = false;
                dgItem.Visible = false;
                hlViewError.Text = stringManager.GetString("strViewError");
                hlViewError.NavigateUrl = "#";
                lblError.Text = HttpUtility.HtmlEncode(ex.Message);
			}	}

		/// <summary>
		/// Builds a DataSet of two three-column string tables, one of head fields and one of
		/// outline attributes. Every head field except Version gets a row only when it is not null.
		/// </summary>
		private DataSet OpmlLoadGrid(OpmlDoc doc)
		{
			DataSet ds = new DataSet();
			ds.Locale = CultureInfo.InvariantCulture;
			DataTable dt = new DataTable("OpmlTable");
			dt.Locale = CultureInfo.InvariantCulture;
			DataColumn elementColumn = new DataColumn("Element", System.Type.GetType("System.String"));
			dt.Columns.Add(elementColumn);

			DataColumn attributeColumn = new DataColumn("Attribute/Tag", System.Type.GetType("System.String"));
			dt.Columns.Add(attributeColumn);

			DataColumn valueColumn = new DataColumn("Value", System.Type.GetType("System.String"));
			dt.Columns.Add(valueColumn);

			// The version row fills Attribute/Tag instead of Element and leaves Element as DBNull.
			DataRow row = dt.NewRow();
			row["Attribute/Tag"] = "Version";
			row["Value"] = doc.Version;
			dt.Rows.Add(row);

			if (doc.Head.Title != null)
			{
				row = dt.NewRow();
				row["Element"] = "Title";
				row["Value"] = doc.Head.Title;
				dt.Rows.Add(row);
			}
			if (doc.Head.DateCreated != null)
			{
				row = dt.NewRow();
				row["Element"] = "Date Created";
				row["Value"] = doc.Head.DateCreated;
				dt.Rows.Add(row);
			}
			if (doc.Head.DateModified != null)
			{
				row = dt.NewRow();
				row["Element"] = "Date Modified";
				row["Value"] = doc.Head.DateModified;
				dt.Rows.Add(row);
			}
			if (doc.Head.OwnerName != null)
			{
				row = dt.NewRow();
				row["Element"] = "Owner Name";
				row["Value"] = doc.Head.OwnerName;
				dt.Rows.Add(row);
			}
			if (doc.Head.OwnerEmail != null)
			{
				row = dt.NewRow();
				row["Element"] = "Owner Email";
				row["Value"] = doc.Head.OwnerEmail;
				dt.Rows.Add(row);
			}
			if (doc.Head.ExpansionState != null)
			{
                // Expansion state is the only head field that is also skipped when its Length is
                // 0, not just when it is null.
                if (doc.Head.ExpansionState.Length != 0)
                {
                    row = dt.NewRow();
                    row["Element"] = "Expansion State";
                    row["Value"] = doc.Head.ExpansionState;
                    dt.Rows.Add(row);
                }
			}
			if (doc.Head.VertScrollState != null)
			{
				row = dt.NewRow();
				row["Element"] = "VertScrollState";
				row["Value"] = doc.Head.VertScrollState;
				dt.Rows.Add(row);
			}
			if (doc.Head.WindowTop != null)
			{
				row = dt.NewRow();
				row["Element"] = "Window Top";
				row["Value"] = doc.Head.WindowTop;
				dt.Rows.Add(row);
			}
			if (doc.Head.WindowLeft != null)
			{
				row = dt.NewRow();
				row["Element"] = "Window Left";
				row["Value"] = doc.Head.WindowLeft;
				dt.Rows.Add(row);
			}
			if (doc.Head.WindowBottom != null)
			{
				row = dt.NewRow();
				row["Element"] = "Window Bottom";
				row["Value"] = doc.Head.WindowBottom;
				dt.Rows.Add(row);
			}
			if (doc.Head.WindowRight != null)
			{
				row = dt.NewRow();
				row["Element"] = "Window Right";
				row["Value"] = doc.Head.WindowRight;
				dt.Rows.Add(row);
			}
			if (doc.Head.OwnerId != null)
			{
				row = dt.NewRow();
				row["Element"] = "Owner Id";
				row["Value"] = doc.Head.OwnerId;
				dt.Rows.Add(row);
			}

			if (doc.Head.Docs != null)
			{
				row = dt.NewRow();
				row["Element"] = "Docs";
				row["Value"] = doc.Head.Docs;
				dt.Rows.Add(row);
			}

			// Both tables are built first, so each passes through HtmlEncodeValues exactly once.
			DataTable outlinedt = OpmlGridOutline(doc.Body.Outlines);

			HtmlEncodeValues(dt);
			HtmlEncodeValues(outlinedt);

			// The order of Add sets the indexes that btnLoad_Click binds: 0 is the head table, 1
			// the outline table.
			ds.Tables.Add(dt);
			ds.Tables.Add(outlinedt);

			return ds;
		}

		/// <summary>
		/// Replaces each string cell in place with its HTML-encoded form, so "a&lt;b" becomes
		/// "a&amp;lt;b". DBNull and non-string cells fail the as-cast and are left unchanged.
		/// </summary>
		private static void HtmlEncodeValues(DataTable table)
		{
			foreach (DataRow row in table.Rows)
			{
				foreach (DataColumn column in table.Columns)
				{
					string value = row[column] as string;
					if (value != null)
						row[column] = HttpUtility.HtmlEncode(value);
				}
			}
		}

		/// <summary>
		/// Each outline in the collection yields one marker row with Element set to "Outline",
		/// followed by one row for each of its non-null attributes with Element left as DBNull.
		/// Only the outlines held directly in the given collection are listed.
		/// </summary>
		private DataTable OpmlGridOutline(OutlineCollection outlineCol)
		{
			DataTable table = new DataTable();
			table.Locale = CultureInfo.InvariantCulture;
			DataColumn dc = new DataColumn("Element", System.Type.GetType("System.String"));
			table.Columns.Add(dc);
			dc = new DataColumn("Attribute/Tag", System.Type.GetType("System.String"));
			table.Columns.Add(dc);
			dc = new DataColumn("Value", System.Type.GetType("System.String"));
			table.Columns.Add(dc);

			DataRow dr;
			foreach (Outline outline in outlineCol)
			{
				dr = table.NewRow();
				dr["Element"] = "Outline";
				table.Rows.Add(dr);

				if (outline.Title != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "Title";
					dr["Value"] = outline.Title;
					table.Rows.Add(dr);
				}

				if (outline.Text != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "Text";
					// Text and Description pass through XMLEncoding, which unescapes entities and
					// removes line breaks; the other attributes are stored as given.
					dr["Value"] = XMLEncoding(outline.Text);
					table.Rows.Add(dr);
				}

				if (outline.Description != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "Description";
					dr["Value"] = XMLEncoding(outline.Description);
					table.Rows.Add(dr);
				}

				if (outline.Type != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "Type";
					dr["Value"] = outline.Type;
					table.Rows.Add(dr);
				}

				if (outline.Language != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "Languge";
					dr["Value"] = outline.Language;
					table.Rows.Add(dr);
				}

				if (outline.Version != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "Version";
					dr["Value"] = outline.Version;
					table.Rows.Add(dr);
				}

				if (outline.Category != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "Category";
					dr["Value"] = outline.Category;
					table.Rows.Add(dr);
				}

				if (outline.HTMLURL != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "Html Url";
					dr["Value"] = outline.HTMLURL;
					table.Rows.Add(dr);
				}

				if (outline.XMLURL != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "Xml Url";
					dr["Value"] = outline.XMLURL;
					table.Rows.Add(dr);
				}

				if (outline.Created != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "Created";
					dr["Value"] = outline.Created;
					table.Rows.Add(dr);
				}

				if (outline.IsBreakPoint != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "IsBreakPoint";
					dr["Value"] = outline.IsBreakPoint;
					table.Rows.Add(dr);
				}

				if (outline.IsComment != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "IsComment";
					dr["Value"] = outline.IsComment;
					table.Rows.Add(dr);
				}
				if (outline.Url != null)
				{
					dr = table.NewRow();
					dr["Attribute/Tag"] = "Url";
					dr["Value"] = outline.Url;
					table.Rows.Add(dr);
				}
			}

			return table;
		}

		private void dgRssFeed_ItemCreated(object sender, DataGridItemEventArgs e)
		{
			// Only data rows are styled; header, footer and separator rows keep the grid defaults.
			// The widths 15, 15 and 70 percent add up to 100 across the row's three cells.
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				e.Item.Cells[0].Width = Unit.Percentage(15.0);
				e.Item.Cells[0].BackColor = System.Drawing.Color.Cornsilk;

				e.Item.Cells[1].Width = Unit.Percentage(15.0);
				e.Item.Cells[1].ForeColor = System.Drawing.Color.Blue;

				e.Item.Cells[2].Width = Unit.Percentage(70.0);
				e.Item.Cells[2].ForeColor = System.Drawing.Color.Red;
			}
		}

		private void dgItem_ItemCreated(object sender, DataGridItemEventArgs e)
		{
			// Applies the same styling as dgRssFeed_ItemCreated, here to the outline grid.
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				e.Item.Cells[0].Width = Unit.Percentage(15.0);
				e.Item.Cells[0].BackColor = System.Drawing.Color.Cornsilk;

				e.Item.Cells[1].Width = Unit.Percentage(15.0);
				e.Item.Cells[1].ForeColor = System.Drawing.Color.Blue;

				e.Item.Cells[2].Width = Unit.Percentage(70.0);
				e.Item.Cells[2].ForeColor = System.Drawing.Color.Red;
			}
		}

		/// <summary>
		/// First-request setup: fills the dropdown, starts in dropdown mode with the text box
		/// disabled, and attaches client scripts. Because the handler returns checkURL's result, a
		/// false result cancels the Load postback in the browser.
		/// </summary>
		private void LoadAttributes()
		{
			fillURLs();

			txtUrl.Enabled = false;
			txtUrl.Text = stringManager.GetString("strHttp");
			rdSelectUrl.Checked = true;
			lblFeed.Text = stringManager.GetString("strBlank");
			lblEntry.Text = stringManager.GetString("strBlank");

			rdSelectUrl.Attributes.Add("OnClick", "return EnableDisableURLControls();");
			rdEnterUrl.Attributes.Add("OnClick", "return EnableDisableURLControls();");
			btnLoad.Attributes.Add("OnClick", "return checkURL();");
		}

		private void fillURLs()
		{
			// Each entry uses the same resource string as both its text and its value, so
			// SelectedValue is the URL passed to OpmlDoc.Load.
			ddlURL.Items.Add(new ListItem(stringManager.GetString("strOpml10Url"), stringManager.GetString("strOpml10Url")));
			ddlURL.Items.Add(new ListItem(stringManager.GetString("strOpml20Url"), stringManager.GetString("strOpml20Url")));
		}

		/// <summary>
		/// Turns the five standard XML entities back into characters, drops CR and LF, and trims.
		/// &amp;amp; is replaced last, so a double-escaped "&amp;amp;lt;" comes out as "&amp;lt;"
		/// rather than "&lt;", while "a &amp;lt;b&amp;gt;\r\n" becomes "a &lt;b&gt;".
		/// </summary>
		private string XMLEncoding(string stitle)
		{
			System.Text.StringBuilder strfeed = new System.Text.StringBuilder(stitle);
			strfeed = strfeed.Replace("&apos;", "\'");
			strfeed = strfeed.Replace("&quot;", "\"");
			strfeed = strfeed.Replace("&lt;", "<");
			strfeed = strfeed.Replace("&gt;", ">");
			strfeed = strfeed.Replace("&amp;", "&");
			// Line breaks are removed rather than replaced with spaces, so "one\ntwo" becomes
			// "onetwo".
			strfeed = strfeed.Replace("\n", "");
			strfeed = strfeed.Replace("\r", "");
			return strfeed.ToString().Trim();
		}
	}
}
