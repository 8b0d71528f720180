/*
 * Shows one article for creating or editing it. AddArticlesDataToForm resets the fields, reloads
 * the full article table and fills the editors from the row for the given id. The save button
 * checks the required fields, then checks names and numbers against that table for duplicates, and
 * then sends either an insert or an edit request. Which request is sent depends on the edit flag
 * chosen when the form was opened. A cleared photo is held as a 1x1 bitmap, which save treats as
 * no photo. The Ajuda and Artigo buttons swap between the help group and the data group only while
 * the ShowPremiumHelpUserDetails setting is on. setFormMainReference must be called before cancel
 * or a successful insert, because both go through FormMain to return to the article list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraEditors;
using DevExpress.Utils;

using Logic = AccessLogic;
using Data = DataLayer;

using System.IO;
using System.ComponentModel;

using Access.Track;
using AccessLogic;
using DevExpress.XtraGrid.Columns;

namespace Access.Track {
	[ToolboxItem(false)]
	public partial class ArticlesDetails : XtraUserControl {
		/// <summary>
		/// Set by setFormMainReference; cancel and a successful insert use it to switch screens and
		/// reload the article list.
		/// </summary>
		FormMain main;
		/// <summary>
		/// True when the form was opened with a non-empty id, so save sends an edit request instead
		/// of an insert.
		/// </summary>
		bool edit;
		/// <summary>
		/// Name of the last picked file, without its folder; reset to empty when the photo is
		/// cleared or a picked file is rejected.
		/// </summary>
		string photoFileName;
		/// <summary>
		/// Picture that save stores as PNG. It is null until a file is picked or the form is
		/// filled, and a 1x1 bitmap after a clear or a rejected file.
		/// </summary>
		Bitmap photo;
		/// <summary>
		/// Id of the article being edited, empty for a new one; the edit-path duplicate checks use
		/// it to skip the article's own row.
		/// </summary>
		private string _idArticle;
		/// <summary>
		/// All articles as last read; save compares the entered name and number against its ArtName
		/// and ArtNumber columns, and uses ArtId to recognise the edited row.
		/// </summary>
		System.Data.DataTable articles;
		/// <summary>
		/// Receives the parent's title when the help view is opened.
		/// </summary>
		private string previousHelpMenu;
		#region Designer
		private DevExpress.XtraEditors.GroupControl groupControlArticle;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;

		private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
		private DevExpress.XtraEditors.SimpleButton simpleButtonAddPhoto;
		private DevExpress.XtraEditors.LabelControl labelControlAddCompleteName;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem68;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
		private DevExpress.XtraEditors.TextEdit textEditAddName;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private PictureBox pictureBoxPhotoAddPhoto;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCleanPhoto;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup15;
		private DevExpress.XtraEditors.SimpleButton simpleButtonBackUser;
		private DevExpress.XtraEditors.SimpleButton simpleButtonFrontUser;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraEditors.TextEdit textEditNumber;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCode;

		// Article price
		private DevExpress.XtraEditors.SpinEdit spinEditPrice;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraEditors.LookUpEdit lookUpEditArticlesType;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		// Article entry number
		private DevExpress.XtraEditors.SpinEdit spinEditEntryNumber;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Builds the controls and layout. The help group starts hidden, and only textEditNumber
		/// gets a Validating handler, which blanks any text that is not an integer.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.groupControlArticle = new DevExpress.XtraEditors.GroupControl();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonAddPhoto = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCleanPhoto = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonBackUser = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonFrontUser = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlAddCompleteName = new DevExpress.XtraEditors.LabelControl();
			this.pictureBoxPhotoAddPhoto = new System.Windows.Forms.PictureBox();
			this.textEditAddName = new DevExpress.XtraEditors.TextEdit();
			this.textEditNumber = new DevExpress.XtraEditors.TextEdit();
			this.spinEditPrice = new DevExpress.XtraEditors.SpinEdit();
			this.lookUpEditArticlesType = new DevExpress.XtraEditors.LookUpEdit();
			this.spinEditEntryNumber = new DevExpress.XtraEditors.SpinEdit();
			this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup15 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem68 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemCode = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.groupControlArticle.Controls.Add(this.layoutControl1);
			this.groupControlArticle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControlArticle.Text = "Artigo";
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.simpleButtonSave.Text = "Gravar";
			this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
			this.simpleButtonCancel.Text = "Cancelar";
			this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
			this.simpleButtonAddPhoto.Text = "Adicionar foto";
			this.simpleButtonAddPhoto.Click += new System.EventHandler(this.simpleButtonAddPhoto_Click);
			this.simpleButtonCleanPhoto.Text = "Limpar foto";
			this.simpleButtonCleanPhoto.Click += new System.EventHandler(this.simpleButtonCleanPhoto_Click);
			this.simpleButtonBackUser.Text = "Ajuda";
			this.simpleButtonBackUser.Click += new System.EventHandler(this.simpleButtonBackUser_Click);
			this.simpleButtonFrontUser.Text = "Artigo";
			this.simpleButtonFrontUser.Click += new System.EventHandler(this.simpleButtonFrontUser_Click);
			this.labelControlAddCompleteName.Text = "O nome e o número do artigo são obrigatórios.";
			this.pictureBoxPhotoAddPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.textEditNumber.Validating += new System.ComponentModel.CancelEventHandler(this.NonNumberEntered_Validating);
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem23,
			this.layoutControlItem22,
			this.emptySpaceItem2,
			this.layoutControlGroup15,
			this.layoutControlGroup2,
			this.layoutControlItem68,
			this.emptySpaceItem8,
			this.layoutControlItem6});
			this.layoutControlItem23.Control = this.simpleButtonFrontUser;
			this.layoutControlItem22.Control = this.simpleButtonBackUser;
			this.layoutControlItem22.Location = new System.Drawing.Point(100, 0);
			this.emptySpaceItem2.Location = new System.Drawing.Point(200, 0);
			this.layoutControlGroup15.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem7,
			this.layoutControlItem44,
			this.layoutControlItem1,
			this.layoutControlItem4,
			this.layoutControlItemCode,
			this.layoutControlItem2,
			this.layoutControlItem5,
			this.layoutControlItem8});
			this.layoutControlGroup15.Text = "Dados do artigo";
			this.layoutControlItem7.Control = this.pictureBoxPhotoAddPhoto;
			this.layoutControlItem44.Control = this.simpleButtonAddPhoto;
			this.layoutControlItem1.Control = this.simpleButtonCleanPhoto;
			this.layoutControlItem1.Location = new System.Drawing.Point(100, 0);
			this.layoutControlItem4.Control = this.textEditAddName;
			this.layoutControlItem4.Text = "Nome";
			this.layoutControlItemCode.Control = this.textEditNumber;
			this.layoutControlItemCode.Text = "Número";
			this.layoutControlItem2.Control = this.spinEditPrice;
			this.layoutControlItem2.Text = "Preço";
			this.layoutControlItem5.Control = this.lookUpEditArticlesType;
			this.layoutControlItem5.Text = "Tipo de bilhete";
			this.layoutControlItem8.Control = this.spinEditEntryNumber;
			this.layoutControlItem8.Text = "Entradas";
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem3});
			this.layoutControlGroup2.Text = "Ajuda";
			this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlItem3.Control = this.labelControlAddCompleteName;
			this.layoutControlItem68.Control = this.simpleButtonSave;
			this.emptySpaceItem8.Location = new System.Drawing.Point(100, 0);
			this.layoutControlItem6.Control = this.simpleButtonCancel;
			this.layoutControlItem6.Location = new System.Drawing.Point(200, 0);
			this.Controls.Add(this.groupControlArticle);
			this.Load += new System.EventHandler(this.ArticlesDetails_Load);
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Reads every article when the control is built, and again each time AddArticlesDataToForm
		/// opens one, so the name and number checks in save compare against the rows saved so far.
		/// It also fills the type lookup. Each table is kept only when its request returns more than zero.
		/// </summary>
		public ArticlesDetails(Logic.AccessTrack acTrackRef) {
			InitializeComponent();

			edit = false;
			photoFileName = "";
		
			/*
			 * Load Articles types
			 * */
			// Load all articles
			Data.Article articleList = new Data.Article(false);
			String receivedData = "";
			// A zero or negative result leaves articles unset, so the table that save reads
			// depends on AddArticlesDataToForm having loaded it.
			int rc = articleList.Request(out receivedData);
			if (rc < 0) {
				if (receivedData == null)
					receivedData = "";
			} else if (rc > 0) {
				articles = articleList.Response();
			}

			// Articles types
			DataTable allowedDevice = null;
			Data.AllowedDevice allowedDeviceList = new Data.AllowedDevice(false);
			receivedData = "";
			// Reads the distinct ticket values of the allowed devices; these feed the type lookup.
			rc = allowedDeviceList.RequestDistinctDeviceTicket(ref receivedData);
			if (rc < 0) {
				if (receivedData == null)
					receivedData = "";
			} else if (rc > 0) {
				allowedDevice = allowedDeviceList.Response();
			}

			int i;
			string type;
			ArrayList articlesTypeArr = new ArrayList();
			// The blank first entry lets an article be saved with no type.
			articlesTypeArr.Add("");
			if (allowedDevice != null) {
				for (i = 0; i < allowedDevice.Rows.Count; i++) {
					// Only the text before the first comma of SPEAccessor is kept, e.g. "A,B"
					// gives "A". Repeats are skipped, so the list keeps the order in which each
					// type first appears.
					type = allowedDevice.Rows[i]["SPEAccessor"].ToString().Split(',')[0];
					if (!articlesTypeArr.Contains(type))
						articlesTypeArr.Add(type);
				}
			}
			this.lookUpEditArticlesType.Properties.DataSource = articlesTypeArr;

		}
		#endregion

		#region Exchange eventhandling references with other objects 
		public string idArticle { get { return this._idArticle; } }
		/// <summary>
		/// Must be called before any button that returns to the list. It also paints the Artigo
		/// button as the active one when the help setting is on.
		/// </summary>
		public void setFormMainReference(FormMain fm) {
			this.main = fm;
			this.radioFrontUser_CheckedChanged(null, null);
		}

		/// <summary>
		/// Highlights the Artigo button and clears the Ajuda button, only when the help setting is
		/// on; it is called with null arguments from setFormMainReference and Load.
		/// </summary>
		private void radioFrontUser_CheckedChanged(object sender, EventArgs e)
		{
			if (UserUtils.SttOn.Contains("ShowPremiumHelpUserDetails"))
			{
				this.simpleButtonFrontUser.BackColor = Color.FromArgb(0, 204, 255);
				this.simpleButtonBackUser.BackColor = Color.Transparent;
			}
		}

		private void ArticlesDetails_Load(object sender, EventArgs e) {
			this.radioFrontUser_CheckedChanged(null, null);
		}

		/// <summary>
		/// Runs in this order: required checks, gathering the field values, duplicate checks
		/// against articles, then one insert or edit request. Each early return shows its own
		/// message or error marks and sends nothing.
		/// </summary>
		private void simpleButtonSave_Click(object sender, EventArgs e) {
			// Check required fields
			dxErrorProvider1.ClearErrors();
			// A value of only spaces counts as empty, as it is trimmed to "" below.
			this.validateTextEdit_EmptyInput(this.textEditAddName);
			this.validateTextEdit_EmptyInput(this.textEditNumber);
			if (dxErrorProvider1.HasErrors)
				return;

			// Gather data
			string receivedData;
			int rc, i;

			// Get values form fields
			string name = this.textEditAddName.Text.Trim();
			string number = this.textEditNumber.Text.Trim();
			//Client
			decimal price = spinEditPrice.Value;
			string type = "";
			if (this.lookUpEditArticlesType.EditValue != null)
				type = this.lookUpEditArticlesType.EditValue.ToString();
			// Convert.ToInt32 rounds the decimal to the nearest integer, with halves going to the
			// even number, e.g. 2.5 gives 2 and 3.5 gives 4.
			int entry_number = Convert.ToInt32(spinEditEntryNumber.Value);
			//End Client
			// The photo is stored as PNG; the 1x1 bitmap of a cleared photo stores none.
			byte[] photoBytes = null;
			if (photo != null && photo.Width > 1) {
				MemoryStream photoStream = new MemoryStream();
				photo.Save(photoStream, System.Drawing.Imaging.ImageFormat.Png);
				photoBytes = photoStream.ToArray();
			}
 

			// Save
			string alert;
			// Insert path: every existing row takes part in the duplicate checks, because a new
			// article has no row of its own yet.
			if (!edit) {
				// Verify if exists another Article with the same name
				for (i = 0; i < articles.Rows.Count; i++) {
					// Names are compared case-insensitively through ToUpper, e.g. "Bilhete"
					// matches "BILHETE"; the number is compared the same way below.
					if (name.ToUpper() == articles.Rows[i]["ArtName"].ToString().ToUpper()) {
						alert = "Artigo já existente.";
						XtraMessageBox.Show(alert, "Aviso", System.Windows.Forms.MessageBoxButtons.OK);

						return;
					}
				}
				if (number.Length > 0) {
					// Verify if exists another Article with the same number
					for (i = 0; i < articles.Rows.Count; i++) {
						if (number.ToUpper() == articles.Rows[i]["ArtNumber"].ToString().ToUpper()) {
							alert = "Número do artigo já existente.";
							XtraMessageBox.Show(alert, "Aviso", System.Windows.Forms.MessageBoxButtons.OK);

							return;
						}
					}
				}

				// New Article
				Data.Article newArticle = new Data.Article(true);

				// Set fields
				newArticle.SetName(name);
				newArticle.SetNumber(number);

				//Client
				newArticle.SetPrice(price);
				newArticle.SetArticleType(type);
				newArticle.SetEntryNumber(entry_number);
				//End Client
				newArticle.SetPhoto(photoBytes);

				// Send request
				try {
					// Only SQL error 2627 is turned into rc -1 with its own message, so it is
					// reported as an ordinary failed insert. Any other SqlException is rethrown
					// from this handler.
					rc = newArticle.Request(out receivedData);
				} catch (System.Data.SqlClient.SqlException sqlEx) {
					if (sqlEx.Number == 2627) { // Violation in UNIQUE KEY constraint
						receivedData = "Número de artigo do leitor já existente";
						rc = -1;
					} else {
						throw;
					}
				}

				// On success the list screen is shown first, and the success message box appears
				// after it.
				if (rc > 0) {
					alert = "Artigo gravado com sucesso.";
					// Go back to ShowUsers screen
					this.simpleButtonCancel_Click(null, null);
				} else {
					alert = "O artigo não foi inserido.";

					if (receivedData != null)
						alert += "\n\n" + receivedData;
				}
			} else {
				// Verify if exists another Article with the same name and < id
				for (i = 0; i < articles.Rows.Count; i++) {
					// Ids are compared as strings to skip the row being edited, so the article can
					// keep its own name and number.
					if (this._idArticle != articles.Rows[i]["ArtId"].ToString()) {
						if (name.ToUpper() == articles.Rows[i]["ArtName"].ToString().ToUpper()) {
							alert = "Artigo já existente.";
							XtraMessageBox.Show(alert, "Aviso", System.Windows.Forms.MessageBoxButtons.OK);

							return;
						}
					}
				}
				if (number.Length > 0) {
					bool verifyNumber;
					// Verify if exists another Article with the same number
					for (i = 0; i < articles.Rows.Count; i++) {
						verifyNumber = false;
						if (this._idArticle != articles.Rows[i]["ArtId"].ToString()) {
							if (number.ToUpper() == articles.Rows[i]["ArtNumber"].ToString().ToUpper()) {
								verifyNumber = true;
							}
						}
						if (verifyNumber == true) {
							alert = "Número do artigo já existente.";
							XtraMessageBox.Show(alert, "Aviso", System.Windows.Forms.MessageBoxButtons.OK);

							return;
						}
					}
				}

				// New Article
				Data.Article articleDetail = new Data.Article(false);

				// Set fields
				articleDetail.SetId(this._idArticle);
				// Unlike the insert, the edit request carries the id from _idArticle so that the
				// existing row is updated.
				articleDetail.SetName(name);
				articleDetail.SetNumber(number);

				//Client
				articleDetail.SetPrice(price);
				articleDetail.SetArticleType(type);
				articleDetail.SetEntryNumber(entry_number);
				//End Client
				articleDetail.SetPhoto(photoBytes);

				// Send request
				rc = articleDetail.EditRequest(out receivedData);

				if (rc > 0) {
					alert = "Artigo alterado com sucesso.";
				} else {
					alert = "O artigo não foi alterado.";
					
					if (receivedData != null)
						alert += "\n\n" + receivedData;
				}
			}

			// Each path that gets this far shows one final message: success, or failure followed
			// by the request's text when there is any.
			XtraMessageBox.Show(alert, "Aviso", System.Windows.Forms.MessageBoxButtons.OK);

		}

		/// <summary>
		/// Marks the editor with a critical error when its text is null, empty or only whitespace.
		/// </summary>
		private void validateTextEdit_EmptyInput(DevExpress.XtraEditors.BaseEdit e) {
			if (string.IsNullOrWhiteSpace(e.Text)) {
				dxErrorProvider1.SetError(e, UserUtils.RequiredResource, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
			}
		}
		/// <summary>
		/// Marks the editor when its text holds a # or a $; empty or null text is never marked.
		/// </summary>
		private void validateTextEdit_RestrictedInput(DevExpress.XtraEditors.BaseEdit e) {
			if (!string.IsNullOrEmpty(e.Text)) {
				if (e.Text.Contains("#") || e.Text.Contains("$")) {
					dxErrorProvider1.SetError(e, UserUtils.RestrictedCharsResource, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
				}
			}
		}

		/// <summary>
		/// Blanks the text when UserUtils.toInt returns null for it. Validation is not cancelled,
		/// so focus still moves on, and save then reports the field as required.
		/// </summary>
		private void NonNumberEntered_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			DevExpress.XtraEditors.TextEdit edit = (DevExpress.XtraEditors.TextEdit)sender;
			if (UserUtils.toInt(edit.Text) == null)
				edit.Text = "";
		}

		/// <summary>
		/// Same as the integer check, but for decimal text parsed with "." as the separator.
		/// </summary>
		private void NonFloatEntered_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			DevExpress.XtraEditors.TextEdit edit = (DevExpress.XtraEditors.TextEdit)sender;
			if (UserUtils.toDouble(edit.Text, ".") == null)
				edit.Text = "";
		}

		/// <summary>
		/// Shows the InfoView screen and reloads the article list, so saved changes appear there.
		/// </summary>
		private void simpleButtonCancel_Click(object sender, EventArgs e) {
			this.main.workspaceManager.PresentModuleScreen("InfoView", this.main.mainPanel);
			this.main.showArticles.RefreshData();
		}

		private void simpleButtonAddPhoto_Click(object sender, EventArgs e) {

			OpenFileDialog openFileDialog1 = new OpenFileDialog();

			openFileDialog1.Title = "Selecionar uma imagem";
			// Opens in the current working folder; RestoreDirectory puts that folder back after
			// the dialog closes.
			openFileDialog1.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
			openFileDialog1.Filter = "Imagem (*.jpg;*.jpeg;*.png)|*.jpg;*.jpeg;*.png";
			openFileDialog1.FilterIndex = 0;
			openFileDialog1.RestoreDirectory = true;

			if (openFileDialog1.ShowDialog() == DialogResult.OK) {

				if (openFileDialog1.FileName != "") {

					System.IO.FileInfo fileInfo = new System.IO.FileInfo(openFileDialog1.FileName);

					try {
						MemoryStream mem = new MemoryStream();

						// The whole file is read into memory, so the bitmap is built from the
						// stream and not from the file on disk.
						byte[] photoByteArray = System.IO.File.ReadAllBytes(openFileDialog1.FileName);
						mem.Write(photoByteArray, 0, photoByteArray.Length);
						photo = new System.Drawing.Bitmap(mem);
						// Mono builds a Bitmap of data that is not a picture and refuses it only when it
						// is read: its size is read before the box shows it.
						_ = photo.Size;

						this.pictureBoxPhotoAddPhoto.Image = photo;
					} catch (System.ArgumentException) {
						photo = new Bitmap(1, 1);

						photoFileName = "";

						XtraMessageBox.Show(UserUtils.NotImageResource, "Aviso", System.Windows.Forms.MessageBoxButtons.OK);

						return;
					}

					// Reached only when the picture loaded.
					photoFileName = fileInfo.Name;
				}
			}
		}

		/// <summary>
		/// Shows the placeholder picture, loaded from a path relative to the working folder, and
		/// sets the 1x1 marker so that save stores no photo.
		/// </summary>
		private void simpleButtonCleanPhoto_Click(object sender, EventArgs e) {

			this.pictureBoxPhotoAddPhoto.Image = Image.FromFile(Path.Combine("..", "..", "Resources", "todosNovo", "person.png"));
			photo = new Bitmap(1, 1);
			photoFileName = "";

		}

		// Clean Article details data und flush empty Article details data
		private void flushEditText(String type) {
			// Resets the fields to their defaults: no photo, number "2", price 0, entries 1, and a
			// blank type.
			this.pictureBoxPhotoAddPhoto.Image = Image.FromFile(Path.Combine("..", "..", "Resources", "todosNovo", "person.png"));
			photo = new Bitmap(1, 1);
			photoFileName = "";

			this.textEditAddName.Text = "";
			this.textEditNumber.Text = "2";

			//Client
			this.spinEditPrice.Value = 0;
			this.lookUpEditArticlesType.Text = "";
			this.spinEditEntryNumber.Value = 1;
			//End Client

		}

		// Populate Article details data und flush Article details
		public int AddArticlesDataToForm(string id) {
			// An empty id opens a new article; save then inserts it, else it updates this one.
			this._idArticle = id;
			// The edit flag comes from the id alone, before any row is read, so an id that finds
			// no row still saves as an edit.
			this.edit = id.Length > 0;
			this.flushEditText(id);
			Data.Article articleList = new Data.Article(false);
			// The result code of this request is discarded; Response is taken as it comes.
			articleList.Request(out _);
			this.articles = articleList.Response();

			// Load Article values getting its ID
			Data.Article articleDetail = new Data.Article(false);
			articleDetail.SetId(id);
			String receivedData = "";
			// Returns 0 when a row was loaded, 2 when the request succeeded but ClientArticles is
			// empty, and 1 when the request returns zero or less. In cases 1 and 2 the fields keep
			// the defaults of flushEditText.
			int rc = articleDetail.RequestValuesFromID(ref receivedData);
			if (rc < 0) {
				if (receivedData == null)
					receivedData = "";
				return 1;
			} else if (rc > 0) {
				DataSet articleDetailds = articleDetail.ResponseValuesDataSet();
				// Only the first row of ClientArticles is used.
				if (articleDetailds.Tables["ClientArticles"].Rows.Count > 0) {
					DataRow data = articleDetailds.Tables["ClientArticles"].Rows[0];

					//Photo
					if (data.IsNull("Imagem") == false) {
						// The stored bytes are decoded into photo, so saving without changing the
						// picture writes it back again, now as PNG.
						byte[] photoByteArray = (byte[])data["Imagem"];

						MemoryStream photoStream = new MemoryStream();

						photoStream.Write(photoByteArray, 0, photoByteArray.Length);

						this.photo = new System.Drawing.Bitmap(photoStream);

						this.pictureBoxPhotoAddPhoto.Image = this.photo;
					} else {
						// photo keeps the 1x1 marker set by flushEditText, so save still stores no
						// picture for this article.
						this.pictureBoxPhotoAddPhoto.Image = Image.FromFile(Path.Combine("..", "..", "Resources", "todosNovo", "person.png"));
					}

					//Name
					if (data.IsNull("ArtName") == false) {
						this.textEditAddName.Text = ((String)(data["ArtName"])).Trim();
					} else {
						this.textEditAddName.Text = "";
					}

					//Number
					if (data.IsNull("ArtNumber") == false) {
						this.textEditNumber.Text = ((String)(data["ArtNumber"])).Trim();
					} else {
						this.textEditNumber.Text = "";
					}

					//Client

					//Article price
					if (data.Table.Columns.Contains("ArtPrice") && data["ArtPrice"] != DBNull.Value)
						this.spinEditPrice.Value = Convert.ToDecimal(data["ArtPrice"]);
					else
						this.spinEditPrice.Text = "0";

					//Article type
					if (data.Table.Columns.Contains("ArtType") && data["ArtType"] != DBNull.Value)
						this.lookUpEditArticlesType.Text = (String)data["ArtType"];
					else
						this.lookUpEditArticlesType.Text = "";

					//Entry number
					if (data.Table.Columns.Contains("ArtEntryNumber") && data["ArtEntryNumber"] != DBNull.Value)
						this.spinEditEntryNumber.Text = Convert.ToString(Convert.ToInt32(data["ArtEntryNumber"]));
					else
						this.spinEditEntryNumber.Text = "1";

					//End Client


				} else {
					return 2;
				}
				return 0;
			} else {
				return 1;
			}
		}

		#endregion

		#region Amostragem de TODOs
		/// <summary>
		/// Shows the help group and hides the data group, sets the parent's title and keeps that
		/// title in previousHelpMenu. It does nothing unless the help setting is on.
		/// </summary>
		private void simpleButtonBackUser_Click(object sender, EventArgs e)
		{
			if (UserUtils.SttOn.Contains("ShowPremiumHelpUserDetails"))
			{
				this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlGroup2.BringToFront();
				this.layoutControlGroup15.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.Parent.Text = "Nexus - Detalhes do artigo";
				previousHelpMenu = this.Parent.Text;
				UserUtils.SttPopOn();
			}
		}

		/// <summary>
		/// Reverses the Ajuda button: hides the help group and shows the data group again, under
		/// the same setting check.
		/// </summary>
		private void simpleButtonFrontUser_Click(object sender, EventArgs e)
		{
			if (UserUtils.SttOn.Contains("ShowPremiumHelpUserDetails"))
			{
				this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.layoutControlGroup15.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlGroup15.BringToFront();
				UserUtils.SttPopOn();
			}
		}
		#endregion

		#region Limpeza general
		/// <summary>
		/// Disposes the designer container, which owns dxErrorProvider1.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
