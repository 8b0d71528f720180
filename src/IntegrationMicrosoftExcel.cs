/*
 * Reads the first sheet of an Excel workbook into a DataTable, shows it in a grid and imports its
 * rows as employees. A file is chosen with the "..." button or typed in and opened with Abrir, and
 * both paths end in loadExcelSheet. loadExcelSheet calls connect to fill result, binds the grid,
 * refills the two column combos and enables the import button only if the read succeeded. The user
 * gives the first row and first column to read, and which lettered column holds the employee
 * number and which holds the name. importEmployees_Click sends every row whose number parses
 * through main.AccessTrack.ImportEmployee and reports how many were added and how many updated.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using AccessLogic;
using AccessUtils;
using DevExpress.XtraEditors.Controls;
using ExcelDataReader;
using System.Web.Services;
using DevExpress.XtraScheduler;
using CLICSBaseDataConnector;
using log4net;

namespace Access.Track
{
    /// <summary>
    /// Summary description for IntegrationMicrosoftExcel.
    /// </summary>
    [ToolboxItem(false)]
    public partial class IntegrationMicrosoftExcel : DevExpress.XtraEditors.XtraUserControl
    {
        /* =============================================================
        * DECLARAÇÕES
        * =============================================================
        */
        #region DECLARAÇÕES
        private ImportExport form = null;
        private ArrayList allControls = null; //Lista dos controlos
        /// <summary>
        /// Path last passed to loadExcelSheet; connect opens it read-only.
        /// </summary>
        private string excelFileName = "";

        /// <summary>
        /// Cells read by connect, with columns named by their sheet letters. It is null before any
        /// read and after a failed one, and that keeps the import button disabled.
        /// </summary>
        private System.Data.DataTable result = null;

        private int numLines;
        private int numColumns;
        /// <summary>
        /// Kept from the constructor; importEmployees_Click reaches AccessTrack through it.
        /// </summary>
        private FormMain main = null;  //forma da aplicação principal.

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditExcelFile;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpenFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.GridControl gridControlEmployees;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEmployees;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImpEmployees;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEditLine;
        private DevExpress.XtraEditors.TextEdit textEditColumn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemColumn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLine;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumber;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        #endregion

        /* =============================================================
        * CONSTRUTOR
        * =============================================================
        */
        #region CONSTRUTOR
        public IntegrationMicrosoftExcel(AccessLogic.AccessTrack acTrackRef, FormMain main)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            this.newForm(acTrackRef, main);
        }
        #endregion

        #region NEW FORM
        private void newForm(AccessLogic.AccessTrack acTrackRef, FormMain main)
        {
            this.main = main;
        }
        #endregion

        /* =============================================================
        * MÉTODOS PRIVADOS
        * =============================================================
        */
        #region SETFORMREFERENCES
        public void SetFormReference(ImportExport frm)
        {
            this.form = frm;
        }
        #endregion

        #region REFRESH
        public override void Refresh()
        {
            base.Refresh();
        }
        #endregion

        #region MÉTODOS RELACIONADOS COM A INTERFACE GRÁFICA

        #region REFRESH COMBO
        /// <summary>
        /// Carrega os combos do formulário
        /// </summary>
        private void refreshCombo()
        {
            // Both combos are cleared first, so after a failed read they stay empty.
            this.comboBoxEditNumber.Properties.Items.Clear();
            this.comboBoxEditName.Properties.Items.Clear();
            if (this.result == null)
                return;
            foreach (DataColumn column in this.result.Columns)
            {
                this.comboBoxEditNumber.Properties.Items.Add(column.ColumnName);
                this.comboBoxEditName.Properties.Items.Add(column.ColumnName);
            }
            // Both combos list the same letters, for example C, D and E when reading starts at
            // column 3. The number combo defaults to the first letter and the name combo to the
            // second, or to the first if there is only one column (Math.Min(1, 1 - 1) = 0).
            this.comboBoxEditNumber.SelectedIndex = 0;
            this.comboBoxEditName.SelectedIndex = Math.Min(1, this.result.Columns.Count - 1);
        }
        #endregion

        #region CARREGA INFORMAÇÃO SOBRE A UNIDADE SELECIONADA
        private void loadSelectedUnit(int type, string name)
        {
        }
        #endregion

        #region GET CONTROL
        /// <summary>
        /// Obtém os controlos a partir do tipo de controlo
        /// </summary>
        private Control getControl(int controlType)
        {
            return null;
        }
        #endregion
        #endregion

        #region EVENTOS
        #region EVENTOS RELACIONADOS COM A INTERFACE GRÁFICA

        #region PESQUISAM AS UNIDADES EXISTENTES CONFORME O TIPO SELECIONADO
        private void searchUnits_Changed(object sender, System.EventArgs e)
        {
           
        }
        #endregion

        #region LIGAR
        /// <summary>
        /// Lê a primeira folha do ficheiro, da primeira linha e coluna indicadas em diante (colunas A, B, ...);
        /// devolve o erro, ou null
        /// </summary>
        private string connect()
        {
            int firstLine, firstColumn;
            // A blank, non-numeric or below-1 entry falls back to 1, so "0" or "abc" means the
            // first row or column.
            if (!int.TryParse(this.textEditLine.Text, out firstLine) || firstLine < 1)
                firstLine = 1;
            if (!int.TryParse(this.textEditColumn.Text, out firstColumn) || firstColumn < 1)
                firstColumn = 1;
            try
            {
                // The file is opened read-only, and both the stream and the reader are disposed
                // when the block ends, even after an error.
                using (FileStream stream = File.Open(this.excelFileName, FileMode.Open, FileAccess.Read))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    // The table is replaced only once the file has opened; if opening or reading
                    // throws, the catch sets it to null.
                    this.result = new System.Data.DataTable();
                    // One column for each sheet column from firstColumn through FieldCount: with
                    // FieldCount 5 and firstColumn 3, columns 3, 4 and 5 are added. If firstColumn
                    // is greater than FieldCount, the table has no columns.
                    for (int c = firstColumn; c <= reader.FieldCount; c++)
                    {
                        string name = "";
                        // Turns a 1-based column number into sheet letters. For 28, (28-1)%26 = 1
                        // gives B, then n = 27/26 = 1 adds A in front, giving AB. For 26 it gives
                        // Z and stops, since 25/26 = 0.
                        for (int n = c; n > 0; n = (n - 1) / 26)
                            name = (char)('A' + (n - 1) % 26) + name;
                        this.result.Columns.Add(name);
                    }
                    // Rows are counted from 1 as they are read, and rows before firstLine are read
                    // but skipped: with firstLine 3, rows 1 and 2 are dropped.
                    for (int line = 1; reader.Read(); line++)
                    {
                        if (line < firstLine)
                            continue;
                        // The array matches the table's width. Reader index firstColumn - 1 + c
                        // maps table column 0 to the zero-based sheet column, for example index 2
                        // for column C.
                        object[] values = new object[this.result.Columns.Count];
                        for (int c = 0; c < values.Length; c++)
                            values[c] = reader.GetValue(firstColumn - 1 + c);
                        this.result.Rows.Add(values);
                    }
                }
                // Null means success; loadExcelSheet checks this return value.
                return null;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or an unreadable format, leaves no partial
                // table, and the exception message is returned for display.
                this.result = null;
                return ex.Message;
            }
        }
        #endregion

        #region DEFINE Control
        /// <summary>
        /// Limpa os controlos
        /// </summary>
        public void ClearControl(int type)
        {
        }

        #endregion DEFINE Control
       
        #endregion

        #region EVENTOS RELACIONADOS COM A INTEGRAÇÃO

        #region ABRIR FICHEIRO EXCEL
        private void openExcelFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // Only .xls and .xlsx files are offered. On OK the path is shown and read at once;
                // on cancel nothing changes.
                dialog.Filter = "Excel (*.xls;*.xlsx)|*.xls;*.xlsx";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.textEditExcelFile.Text = dialog.FileName;
                    this.loadExcelSheet(dialog.FileName);
                }
            }
        }
        #endregion

        #region EVENTO DE ABERTURA DE FICHEIROS DE EXCEL
        /// <summary>
        /// "..." escolhe o ficheiro; Abrir lê o ficheiro indicado
        /// </summary>
        private void openFile_Click(object sender, System.EventArgs e)
        {
            // Both open buttons share this handler and are told apart by sender. "..." opens the
            // dialog; any other sender reads the typed path after trimming it.
            if (sender == this.simpleButtonOpenFile)
                this.openExcelFile();
            else
                this.loadExcelSheet(this.textEditExcelFile.Text.Trim());
        }
        #endregion

        #region ABERTURA E IMPORTAÇAO DO FICHEIRO EXCEL
        
        #region ABERTURA E IMPORTAÇAO DO FICHEIRO EXCEL FOLHA 1
        private void loadExcelSheet(string fileName)
        {
            this.excelFileName = fileName;
            // Order matters: connect sets result before the grid is bound and the combos are
            // filled, and the import button is enabled from that same result.
            string error = this.connect();
            // After a failed read this binds null, which empties the grid.
            this.gridControlEmployees.DataSource = this.result;
            this.refreshCombo();
            this.simpleButtonImpEmployees.Enabled = this.result != null;
            // The warning comes after the screen is updated, so the emptied grid is already
            // visible behind it.
            if (error != null)
                XtraMessageBox.Show("Não foi possível ler o ficheiro Excel: " + error, "Excel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region IMPORTAÇÃO DOS DADOS PARA BASE DE DADOS EXCEL
        /// <summary>
        /// Cada linha com um número é um colaborador: novo, ou actualizado quando o número já existe
        /// </summary>
        private void importEmployees_Click(object sender, System.EventArgs e)
        {
            int added = 0, updated = 0, number;
            foreach (DataRow row in this.result.Rows)
            {
                // Cells are looked up by the letters picked in the two combos. A number cell that
                // does not parse as an integer, such as a header, a blank or 12.5, is skipped and
                // counted nowhere. A numeric 12 read as a double converts to "12" and is accepted.
                if (!int.TryParse(Convert.ToString(row[this.comboBoxEditNumber.Text]), out number))
                    continue;
                // A true result from ImportEmployee counts as added and false as updated. The name
                // is trimmed, and an empty (DBNull) cell gives an empty name.
                if (this.main.AccessTrack.ImportEmployee(number, Convert.ToString(row[this.comboBoxEditName.Text]).Trim()))
                    added++;
                else
                    updated++;
            }
            XtraMessageBox.Show(added + " colaboradores importados, " + updated + " actualizados.", "Excel", MessageBoxButtons.OK);
        }
        #endregion
        #endregion
        #endregion
        #endregion

        #region DISPOSE
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Designer setup: both open buttons share openFile_Click, the first row and column default
        /// to "1", the grid is read-only, and the import button starts disabled until a read
        /// succeeds.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.textEditExcelFile = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOpenFile = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
            this.textEditLine = new DevExpress.XtraEditors.TextEdit();
            this.textEditColumn = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditNumber = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControlEmployees = new DevExpress.XtraGrid.GridControl();
            this.gridViewEmployees = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.simpleButtonImpEmployees = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemColumn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlMain.Text = "Microsoft Excel";
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.simpleButtonOpenFile.Text = "...";
            this.simpleButtonOpenFile.Click += new System.EventHandler(this.openFile_Click);
            this.simpleButtonOpen.Text = "Abrir";
            this.simpleButtonOpen.Click += new System.EventHandler(this.openFile_Click);
            this.textEditLine.Text = "1";
            this.textEditColumn.Text = "1";
            this.gridControlEmployees.MainView = this.gridViewEmployees;
            this.gridViewEmployees.OptionsBehavior.Editable = false;
            this.simpleButtonImpEmployees.Enabled = false;
            this.simpleButtonImpEmployees.Text = "Importar colaboradores";
            this.simpleButtonImpEmployees.Click += new System.EventHandler(this.importEmployees_Click);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem4});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.layoutControlItemLine,
            this.layoutControlItemColumn,
            this.layoutControlItemNumber,
            this.layoutControlItemName});
            this.layoutControlGroup2.Text = "Ficheiro";
            this.layoutControlItem3.Control = this.textEditExcelFile;
            this.layoutControlItem3.Size = new System.Drawing.Size(400, 26);
            this.layoutControlItem3.Text = "Ficheiro Excel";
            this.layoutControlItem5.Control = this.simpleButtonOpenFile;
            this.layoutControlItem5.Location = new System.Drawing.Point(400, 0);
            this.layoutControlItem5.Size = new System.Drawing.Size(40, 26);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem2.Control = this.simpleButtonOpen;
            this.layoutControlItem2.Location = new System.Drawing.Point(440, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(80, 26);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItemLine.Control = this.textEditLine;
            this.layoutControlItemLine.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemLine.Text = "Primeira linha";
            this.layoutControlItemColumn.Control = this.textEditColumn;
            this.layoutControlItemColumn.Location = new System.Drawing.Point(200, 26);
            this.layoutControlItemColumn.Text = "Primeira coluna";
            this.layoutControlItemNumber.Control = this.comboBoxEditNumber;
            this.layoutControlItemNumber.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItemNumber.Text = "Coluna do número";
            this.layoutControlItemName.Control = this.comboBoxEditName;
            this.layoutControlItemName.Location = new System.Drawing.Point(200, 52);
            this.layoutControlItemName.Text = "Coluna do nome";
            this.layoutControlItem1.Control = this.gridControlEmployees;
            this.layoutControlItem1.TextVisible = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 500);
            this.emptySpaceItem1.Size = new System.Drawing.Size(400, 26);
            this.layoutControlItem4.Control = this.simpleButtonImpEmployees;
            this.layoutControlItem4.Location = new System.Drawing.Point(400, 500);
            this.layoutControlItem4.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem4.TextVisible = false;
            this.Controls.Add(this.groupControlMain);
        }
    }

}
