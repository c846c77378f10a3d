/*
 * Lets the logged-on FA list, add, rename and delete projects under one budget type. The load
 * handler fills the budget-type grid from mis.FA_BudgetType. Each click on a type reloads the
 * project grid with that type's projects that are not marked deleted. Picking a project copies its
 * id and name into the label and text box, and the rename and delete buttons act on that row
 * through UpdateProject. Each button handler that succeeds reloads the list, and every query
 * depends on LogonDatas.cFAId and cBudgetYear being set before the form opens.
 */
using System;
using System.Data;
using System.Windows.Forms;
using wr_DBNAGA1;

namespace ElreLix
{
    /// <summary>
    /// Keeps mis.FA_Project for the logged-on FA: lists the projects of the budget year and the
    /// selected budget type, adds one, renames one and deletes one (marks Chk 'X'). Project_Id is
    /// the last 2 digits of the budget year + FA_Id + BudgetType_Id + a 3-digit number, the
    /// 8-character prefix Form_Activity1_Add and Form_Activity1_Create cut activity ids from.
    /// </summary>
    public class Form_Project1_List : Form
    {
        private DataGridView dg_BudgetType;
        private DataGridViewTextBoxColumn BudgetType_Id;
        private DataGridViewTextBoxColumn BudgetType_Name;
        private DataGridView dg_Project;
        private DataGridViewTextBoxColumn Project_Id;
        private DataGridViewTextBoxColumn Project_Name;
        private Label label1;
        private Label lb_Project_Id;
        private Label label2;
        private TextBox txt_Project_Name;
        private Button bt_Project_Add;
        private Button bt_Project_Edit;
        private Button bt_Project_Delete;

        public Form_Project1_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Projects are loaded after the types are filled, so a type that is already selected shows
        /// its projects; with none selected the project grid stays empty until a type is clicked.
        /// </summary>
        private void Form_Project1_List_Load(object sender, EventArgs e)
        {
            DB_MIS1_WS ws = new DB_MIS1_WS();
            DataSet ds = ws.SQLSelect("select * from mis.FA_BudgetType where FA_Id = @p0 order by BudgetType_Id", LogonDatas.cFAId);
            if (ds.Tables.Count > 0)
            {
                for (Int32 i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Trim matters because ProjectPrefix joins cell 0 straight into the id, so any
                    // padding in the stored value would break the prefix match.
                    dg_BudgetType.Rows.Add(ds.Tables[0].Rows[i]["BudgetType_Id"].ToString().Trim(), ds.Tables[0].Rows[i]["BudgetType_Name"].ToString().Trim());
                }
            }
            LoadProjectDatas();
        }

        /// <summary>
        /// The 5-character id prefix of the selected budget type: "65" + "01" + "1" for budget
        /// year 2565, FA 01 and type 1.
        /// </summary>
        private string ProjectPrefix()
        {
            // Throws if no budget type is selected or cBudgetYear is shorter than 4 characters, so
            // every caller checks SelectedRows first.
            return LogonDatas.cBudgetYear.Substring(2, 2) + LogonDatas.cFAId + dg_BudgetType.SelectedRows[0].Cells[0].Value.ToString();
        }

        /// <summary>
        /// Reloads the list with no row selected, so renaming or deleting waits for a click on the
        /// project, which also puts its id and name in the boxes.
        /// </summary>
        private void LoadProjectDatas()
        {
            dg_Project.Rows.Clear();
            if (dg_BudgetType.SelectedRows.Count > 0)
            {
                DB_MIS1_WS ws = new DB_MIS1_WS();
                // Chk 'x' or 'X' hides soft-deleted rows. A row whose Chk is null also drops out,
                // because NOT IN against null is never true; the Add handler writes a blank so new
                // rows still show.
                DataSet ds = ws.SQLSelect("select * from mis.FA_Project where Project_Id like @p0 and FA_Id = @p1 and Chk not in ('x','X') order by Project_Id",
                    ProjectPrefix() + "%", LogonDatas.cFAId);
                if (ds.Tables.Count > 0)
                {
                    for (Int32 i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        dg_Project.Rows.Add(ds.Tables[0].Rows[i]["Project_Id"].ToString().Trim(), ds.Tables[0].Rows[i]["Project_Name"].ToString().Trim());
                    }
                }
            }
            // ClearSelection raises SelectionChanged with no row selected, and that handler then
            // does nothing, so the two boxes are emptied here.
            dg_Project.ClearSelection();
            lb_Project_Id.Text = "";
            txt_Project_Name.Text = "";
        }

        /// <summary>
        /// The prefix and the number after the highest one used under it, deleted projects
        /// included, so an id is never given twice: "65011001", "65011002"...
        /// </summary>
        private string NextProjectId()
        {
            // With no rows under the prefix this stays 0, so the first id ends in "001".
            int nMax = 0;
            DB_MIS1_WS ws = new DB_MIS1_WS();
            // No Chk filter here, so soft-deleted rows still count toward the highest number.
            DataSet ds = ws.SQLSelect("select Project_Id from mis.FA_Project where Project_Id like @p0 and FA_Id = @p1", ProjectPrefix() + "%", LogonDatas.cFAId);
            if (ds.Tables.Count > 0)
            {
                for (Int32 i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string cId = ds.Tables[0].Rows[i]["Project_Id"].ToString().Trim();
                    // Example: ids 65011001 and 65011004 give nMax 4, so the next id is 65011005.
                    nMax = Math.Max(nMax, new Val(cId.Substring(cId.Length - 3)).getInt());
                }
            }
            // Past 999 the "000" format gives four digits, so the id grows beyond 8 characters.
            return ProjectPrefix() + (nMax + 1).ToString("000");
        }

        /// <summary>
        /// Any cell click reloads the list, even on the type already selected, and that also drops
        /// the current project selection.
        /// </summary>
        private void dg_BudgetType_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            LoadProjectDatas();
        }

        private void dg_Project_SelectionChanged(object sender, EventArgs e)
        {
            // SelectionChanged also fires when the grid is cleared, so nothing is copied unless a
            // row is selected.
            if (dg_Project.SelectedRows.Count > 0)
            {
                // Rows.Add selects the new row before its cells hold their values.
                lb_Project_Id.Text = Convert.ToString(dg_Project.SelectedRows[0].Cells[0].Value);
                txt_Project_Name.Text = Convert.ToString(dg_Project.SelectedRows[0].Cells[1].Value);
            }
        }

        private void bt_Project_Add_Click(object sender, EventArgs e)
        {
            // The selected type supplies both the id prefix and BudgetType_Id, so adding waits
            // until a type is picked.
            if (dg_BudgetType.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "กรุณาเลือก ประเภทงบประมาณ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txt_Project_Name.Text.Trim() == "")
            {
                MessageBox.Show(this, "กรุณาใส่ ชื่อโครงการ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Project_Name.Focus();
                return;
            }
            // The id is computed just before the insert, from the rows stored at that moment.
            string cProject_Id = NextProjectId();
            DB_MIS1_WS ws = new DB_MIS1_WS();
            wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
            objSQL.AddField("Project_Id", cProject_Id);
            objSQL.AddField("Project_Name", txt_Project_Name.Text.Trim());
            objSQL.AddField("FA_Id", LogonDatas.cFAId);
            objSQL.AddField("Budget_Year", LogonDatas.cBudgetYear);
            objSQL.AddField("BudgetType_Id", dg_BudgetType.SelectedRows[0].Cells[0].Value.ToString());
            // A blank Chk passes LoadProjectDatas's filter, so the new row appears after the
            // reload.
            objSQL.AddField("Chk", " ");
            objSQL.createInsert("mis.FA_Project");
            // Success is judged by an affected-row count above zero.
            if (ws.SQLExecuteRun(objSQL.Serialization()) > 0)
            {
                MessageBox.Show(this, "บันทึกข้อมูลเรียบร้อยแล้ว รหัสโครงการ " + cProject_Id, "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LoadProjectDatas();
            }
            else
            {
                MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets one field of the selected project. The key fields are set to themselves, so the
        /// where clause names their bound values (@p1, @p2) and carries no value in its text.
        /// </summary>
        private bool UpdateProject(string cField, string cValue)
        {
            DB_MIS1_WS ws = new DB_MIS1_WS();
            wr_GenSQLStatement objSQL = new wr_GenSQLStatement();
            objSQL.AddField(cField, cValue);
            // The id comes from the selected grid row, not from the label. These two AddField
            // calls must stay second and third to match @p1 and @p2.
            objSQL.AddField("Project_Id", dg_Project.SelectedRows[0].Cells[0].Value.ToString());
            objSQL.AddField("FA_Id", LogonDatas.cFAId);
            objSQL.createUpdate("mis.FA_Project", "Project_Id = @p1 and FA_Id = @p2");
            return ws.SQLExecuteRun(objSQL.Serialization()) > 0;
        }

        private void bt_Project_Edit_Click(object sender, EventArgs e)
        {
            // Renaming uses whatever is in the text box now, which the user may have edited since
            // the row was selected.
            if (dg_Project.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "กรุณาเลือก ชื่อโครงการ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txt_Project_Name.Text.Trim() == "")
            {
                MessageBox.Show(this, "กรุณาใส่ ชื่อโครงการ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Project_Name.Focus();
                return;
            }
            if (UpdateProject("Project_Name", txt_Project_Name.Text.Trim()))
            {
                MessageBox.Show(this, "บันทึกข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LoadProjectDatas();
            }
            else
            {
                MessageBox.Show(this, "ไม่สามารถบันทึกข้อมูลได้!", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_Project_Delete_Click(object sender, EventArgs e)
        {
            if (dg_Project.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "กรุณาเลือก ชื่อโครงการ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only an explicit Yes goes on to the delete; No leaves the row unchanged.
            DialogResult Ans = MessageBox.Show(this, "ต้องการลบข้อมูลหรือไม่?", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Ans == System.Windows.Forms.DialogResult.Yes)
            {
                // Deleting keeps the row and only sets Chk to 'X', so its number still counts in
                // NextProjectId and is never reused.
                if (UpdateProject("Chk", "X"))
                {
                    MessageBox.Show(this, "ลบข้อมูลเรียบร้อยแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    LoadProjectDatas();
                }
                else
                {
                    MessageBox.Show(this, "ลบข้อมูลไม่สำเร็จ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Both grids are read-only, single-select and full-row, so SelectedRows[0] is always the
        /// one clicked row. Load, CellMouseClick, SelectionChanged and the three Click handlers are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dg_BudgetType = new System.Windows.Forms.DataGridView();
            this.BudgetType_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BudgetType_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg_Project = new System.Windows.Forms.DataGridView();
            this.Project_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Project_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.lb_Project_Id = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Project_Name = new System.Windows.Forms.TextBox();
            this.bt_Project_Add = new System.Windows.Forms.Button();
            this.bt_Project_Edit = new System.Windows.Forms.Button();
            this.bt_Project_Delete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_BudgetType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Project)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_BudgetType
            // 
            this.dg_BudgetType.AllowUserToAddRows = false;
            this.dg_BudgetType.AllowUserToResizeColumns = false;
            this.dg_BudgetType.AllowUserToResizeRows = false;
            this.dg_BudgetType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_BudgetType.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dg_BudgetType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg_BudgetType.ColumnHeadersHeight = 40;
            this.dg_BudgetType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dg_BudgetType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BudgetType_Id,
            this.BudgetType_Name});
            this.dg_BudgetType.Location = new System.Drawing.Point(492, 12);
            this.dg_BudgetType.MultiSelect = false;
            this.dg_BudgetType.Name = "dg_BudgetType";
            this.dg_BudgetType.ReadOnly = true;
            this.dg_BudgetType.RowHeadersVisible = false;
            this.dg_BudgetType.RowTemplate.Height = 24;
            this.dg_BudgetType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_BudgetType.Size = new System.Drawing.Size(505, 225);
            this.dg_BudgetType.TabIndex = 0;
            this.dg_BudgetType.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg_BudgetType_CellMouseClick);
            // 
            // BudgetType_Id
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BudgetType_Id.DefaultCellStyle = dataGridViewCellStyle2;
            this.BudgetType_Id.HeaderText = "รหัส";
            this.BudgetType_Id.Name = "BudgetType_Id";
            this.BudgetType_Id.ReadOnly = true;
            this.BudgetType_Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BudgetType_Id.Width = 60;
            // 
            // BudgetType_Name
            // 
            this.BudgetType_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BudgetType_Name.HeaderText = "ประเภทงบประมาณ";
            this.BudgetType_Name.Name = "BudgetType_Name";
            this.BudgetType_Name.ReadOnly = true;
            this.BudgetType_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dg_Project
            // 
            this.dg_Project.AllowUserToAddRows = false;
            this.dg_Project.AllowUserToResizeColumns = false;
            this.dg_Project.AllowUserToResizeRows = false;
            this.dg_Project.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_Project.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_Project.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dg_Project.ColumnHeadersHeight = 40;
            this.dg_Project.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dg_Project.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Project_Id,
            this.Project_Name});
            this.dg_Project.Location = new System.Drawing.Point(12, 12);
            this.dg_Project.MultiSelect = false;
            this.dg_Project.Name = "dg_Project";
            this.dg_Project.ReadOnly = true;
            this.dg_Project.RowHeadersVisible = false;
            this.dg_Project.RowTemplate.Height = 24;
            this.dg_Project.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Project.Size = new System.Drawing.Size(467, 417);
            this.dg_Project.TabIndex = 1;
            this.dg_Project.SelectionChanged += new System.EventHandler(this.dg_Project_SelectionChanged);
            // 
            // Project_Id
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Project_Id.DefaultCellStyle = dataGridViewCellStyle6;
            this.Project_Id.HeaderText = "รหัส";
            this.Project_Id.Name = "Project_Id";
            this.Project_Id.ReadOnly = true;
            this.Project_Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Project_Id.Width = 120;
            // 
            // Project_Name
            // 
            this.Project_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Project_Name.HeaderText = "ชื่อแผนงาน/โครงการ";
            this.Project_Name.Name = "Project_Name";
            this.Project_Name.ReadOnly = true;
            this.Project_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(492, 252);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 26);
            this.label1.TabIndex = 90;
            this.label1.Text = "รหัสโครงการ";
            // 
            // lb_Project_Id
            // 
            this.lb_Project_Id.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_Project_Id.AutoSize = true;
            this.lb_Project_Id.Location = new System.Drawing.Point(600, 252);
            this.lb_Project_Id.Name = "lb_Project_Id";
            this.lb_Project_Id.Size = new System.Drawing.Size(0, 26);
            this.lb_Project_Id.TabIndex = 91;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label2.Location = new System.Drawing.Point(492, 292);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 26);
            this.label2.TabIndex = 92;
            this.label2.Text = "ชื่อโครงการ";
            // 
            // txt_Project_Name
            // 
            this.txt_Project_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Project_Name.Location = new System.Drawing.Point(600, 289);
            this.txt_Project_Name.MaxLength = 200;
            this.txt_Project_Name.Name = "txt_Project_Name";
            this.txt_Project_Name.Size = new System.Drawing.Size(397, 34);
            this.txt_Project_Name.TabIndex = 2;
            // 
            // bt_Project_Add
            // 
            this.bt_Project_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Project_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Project_Add.ForeColor = System.Drawing.Color.Green;
            this.bt_Project_Add.Location = new System.Drawing.Point(600, 336);
            this.bt_Project_Add.Name = "bt_Project_Add";
            this.bt_Project_Add.Size = new System.Drawing.Size(120, 37);
            this.bt_Project_Add.TabIndex = 3;
            this.bt_Project_Add.Text = "เพิ่มโครงการ";
            this.bt_Project_Add.UseVisualStyleBackColor = true;
            this.bt_Project_Add.Click += new System.EventHandler(this.bt_Project_Add_Click);
            // 
            // bt_Project_Edit
            // 
            this.bt_Project_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Project_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Project_Edit.ForeColor = System.Drawing.Color.DarkOrange;
            this.bt_Project_Edit.Location = new System.Drawing.Point(726, 336);
            this.bt_Project_Edit.Name = "bt_Project_Edit";
            this.bt_Project_Edit.Size = new System.Drawing.Size(140, 37);
            this.bt_Project_Edit.TabIndex = 4;
            this.bt_Project_Edit.Text = "แก้ไขชื่อโครงการ";
            this.bt_Project_Edit.UseVisualStyleBackColor = true;
            this.bt_Project_Edit.Click += new System.EventHandler(this.bt_Project_Edit_Click);
            // 
            // bt_Project_Delete
            // 
            this.bt_Project_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Project_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Project_Delete.ForeColor = System.Drawing.Color.Red;
            this.bt_Project_Delete.Location = new System.Drawing.Point(872, 336);
            this.bt_Project_Delete.Name = "bt_Project_Delete";
            this.bt_Project_Delete.Size = new System.Drawing.Size(125, 37);
            this.bt_Project_Delete.TabIndex = 5;
            this.bt_Project_Delete.Text = "ลบโครงการ";
            this.bt_Project_Delete.UseVisualStyleBackColor = true;
            this.bt_Project_Delete.Click += new System.EventHandler(this.bt_Project_Delete_Click);
            // 
            // Form_Project1_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1009, 441);
            this.Controls.Add(this.bt_Project_Delete);
            this.Controls.Add(this.bt_Project_Edit);
            this.Controls.Add(this.bt_Project_Add);
            this.Controls.Add(this.txt_Project_Name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lb_Project_Id);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dg_Project);
            this.Controls.Add(this.dg_BudgetType);
            this.Font = new System.Drawing.Font("BrowalliaUPC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "Form_Project1_List";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "บันทึกข้อมูลโครงการ";
            this.Load += new System.EventHandler(this.Form_Project1_List_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_BudgetType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Project)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
