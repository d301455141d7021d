/*
 * Provides a reusable list screen for a single base data table. Layout is built from the stored
 * title, key and columns, one label and text box per column beside a grid whose hidden first
 * column is the key. Load fills the grid, and picking a row copies its cells into the boxes. Add,
 * change and delete each check, run one parameterized statement through CUntily, and reload
 * through FillList only when it succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// The one list screen of the base data tables: a grid of the table's rows, a text box per
    /// column, and add / change / delete. Each base data screen gives its table, key column,
    /// columns and captions.
    /// </summary>
    public class BaseDataList : UserControl
    {
        private Label label6;
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label[] labels;
        private TextBox[] textBoxes;
        private Button bt_Add;
        private Button bt_Change;
        private Button bt_Delete;
        private DataGridView dataGridView1;

        private string m_Title;
        private string m_Table;
        private string m_Key;
        private string[] m_Columns;
        private int m_Unique;

        /// <param name="title">screen name, shown in the title band and the duplicate message</param>
        /// <param name="key">the column that finds a row: ID, or the name column where the table has no ID</param>
        /// <param name="unique">how many leading columns may not repeat together in another row</param>
        public BaseDataList(string title, string table, string key, string[] columns, string[] captions, int unique)
        {
            // The fields are set before InitializeComponent because it reads m_Title, m_Key and
            // m_Columns; columns must hold at least as many entries as captions.
            m_Title = title;
            m_Table = table;
            m_Key = key;
            m_Columns = columns;
            m_Unique = unique;
            InitializeComponent(captions);
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Rows are 30 pixels apart: with n captions the buttons sit beside the last row at 22 + (n
        /// - 1) * 30, the upper box is 30 + n * 30 tall, and the list box starts 44 plus that
        /// height down; one caption gives buttons at 22, a 60-high box and the list at 104.
        /// </summary>
        private void InitializeComponent(string[] captions)
        {
            int n = captions.Length;
            this.label6 = new Label();
            this.pictureBox1 = new PictureBox();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.labels = new Label[n];
            this.textBoxes = new TextBox[n];
            this.bt_Add = new Button();
            this.bt_Change = new Button();
            this.bt_Delete = new Button();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // label6
            this.label6.AutoSize = true;
            this.label6.BackColor = SystemColors.ActiveCaption;
            this.label6.ForeColor = SystemColors.ActiveCaptionText;
            this.label6.Location = new Point(12, 6);
            this.label6.Name = "label6";
            this.label6.Text = m_Title;
            // pictureBox1
            this.pictureBox1.BackColor = SystemColors.ActiveCaption;
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(734, 23);
            this.pictureBox1.TabStop = false;
            // labels, textBoxes: one row per column
            for (int i = 0; i < n; i++)
            {
                this.labels[i] = new Label();
                this.labels[i].AutoSize = true;
                this.labels[i].Location = new Point(17, 28 + i * 30);
                this.labels[i].Name = "label" + i;
                this.labels[i].Text = captions[i];
                this.textBoxes[i] = new TextBox();
                this.textBoxes[i].Location = new Point(140, 24 + i * 30);
                this.textBoxes[i].Name = m_Columns[i];
                this.textBoxes[i].Size = new Size(300, 21);
                this.groupBox1.Controls.Add(this.labels[i]);
                this.groupBox1.Controls.Add(this.textBoxes[i]);
            }
            // bt_Add
            this.bt_Add.Location = new Point(460, 22 + (n - 1) * 30);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new Size(60, 23);
            this.bt_Add.Text = "添加";
            this.bt_Add.Click += new EventHandler(this.bt_Add_Click);
            // bt_Change
            this.bt_Change.Location = new Point(526, 22 + (n - 1) * 30);
            this.bt_Change.Name = "bt_Change";
            this.bt_Change.Size = new Size(60, 23);
            this.bt_Change.Text = "修改";
            this.bt_Change.Click += new EventHandler(this.bt_Change_Click);
            // bt_Delete
            this.bt_Delete.Location = new Point(592, 22 + (n - 1) * 30);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new Size(60, 23);
            this.bt_Delete.Text = "删除";
            this.bt_Delete.Click += new EventHandler(this.bt_Delete_Click);
            // groupBox1
            this.groupBox1.Controls.Add(this.bt_Add);
            this.groupBox1.Controls.Add(this.bt_Change);
            this.groupBox1.Controls.Add(this.bt_Delete);
            this.groupBox1.Location = new Point(17, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(673, 30 + n * 30);
            this.groupBox1.Text = m_Title;
            // dataGridView1: the key column (hidden), then one column per caption
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.Columns.Add(m_Key, m_Key);
            this.dataGridView1.Columns[0].Visible = false;
            for (int i = 0; i < n; i++)
            {
                this.dataGridView1.Columns.Add(m_Columns[i], captions[i]);
                this.dataGridView1.Columns[i + 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            this.dataGridView1.Location = new Point(19, 25);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(633, 400);
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            // groupBox2
            this.groupBox2.Controls.Add(this.dataGridView1);
            this.groupBox2.Location = new Point(17, 44 + this.groupBox1.Height);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(673, 440);
            this.groupBox2.Text = m_Title + "列表";
            // BaseDataList
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Name = "BaseDataList";
            this.Size = new Size(734, 600);
            this.Load += new EventHandler(this.BaseDataList_Load);
            this.SizeChanged += new EventHandler(this.BaseDataList_SizeChanged);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void BaseDataList_Load(object sender, EventArgs e)
        {
            FillList();
        }

        private void BaseDataList_SizeChanged(object sender, EventArgs e)
        {
            // The list box fills the height left below its top, less a 10-pixel margin, but never
            // less than 100; at height 600 and top 104 it is 486 high and the grid 446.
            groupBox2.Height = Math.Max(this.Height - groupBox2.Top - 10, 100);
            dataGridView1.Height = groupBox2.Height - 40;
        }

        /// <summary>
        /// Reloads the grid and empties the text boxes, ready for the next entry.
        /// </summary>
        private void FillList()
        {
            CUntily cu = new CUntily();
            // The key is selected first, matching the hidden grid column 0, so grid cell i + 1
            // holds column i.
            cu.FillDataGrid("select " + m_Key + "," + string.Join(",", m_Columns) + " from " + m_Table + " order by " + m_Key, dataGridView1);
            // Clearing after the fill undoes the selection made while rows were added, and the
            // text it copied into the boxes, so the next entry starts empty.
            dataGridView1.ClearSelection();
            foreach (TextBox t in textBoxes)
                t.Text = "";
        }

        /// <summary>
        /// An empty first column or a row that repeats the leading columns gets a message.
        /// exceptKey is the row being changed, which may keep its own values.
        /// </summary>
        private bool CheckValues(string[] values, string exceptKey)
        {
            if (values[0] == "")
            {
                MessageBox.Show(labels[0].Text + "不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Each ? takes the next entry of parameters in order. With unique 1 and ManageName,
            // adding checks ManageName=? with the typed name; changing the row with key 5 checks
            // ManageName=? and ID<>? with the name and 5. Column 0 is checked whatever m_Unique
            // holds.
            string condition = m_Columns[0] + "=?";
            List<string> parameters = new List<string>();
            parameters.Add(values[0]);
            for (int i = 1; i < m_Unique; i++)
            {
                condition += " and " + m_Columns[i] + "=?";
                parameters.Add(values[i]);
            }
            if (exceptKey != null)
            {
                condition += " and " + m_Key + "<>?";
                parameters.Add(exceptKey);
            }
            CUntily cu = new CUntily();
            if (cu.GetRecordCount(condition, m_Table, parameters.ToArray()) > 0)
            {
                MessageBox.Show("该" + m_Title + "已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private string[] GetValues()
        {
            string[] values = new string[textBoxes.Length];
            for (int i = 0; i < textBoxes.Length; i++)
                values[i] = textBoxes[i].Text.Trim();
            return values;
        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            string[] values = GetValues();
            if (!CheckValues(values, null))
                return;
            // One ? per column: three columns give new string(',', 2) = ",,", which becomes ",?,?"
            // and then "?,?,?"; a single column gives "?".
            string marks = "?" + new string(',', values.Length - 1).Replace(",", ",?");
            CUntily cu = new CUntily();
            if (cu.ExecSql("insert into " + m_Table + " (" + string.Join(",", m_Columns) + ") values (" + marks + ")", values))
                FillList();
        }

        private void bt_Change_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择一行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Cell 0 is the hidden key column, so the row is found by its key and not by its shown
            // text.
            string key = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            string[] values = GetValues();
            if (!CheckValues(values, key))
                return;
            string[] parameters = new string[values.Length + 1];
            values.CopyTo(parameters, 0);
            parameters[values.Length] = key;
            CUntily cu = new CUntily();
            // Join gives A=?,B=? for columns A and B; the key, appended last, fills the ? of the
            // where clause.
            if (cu.ExecSql("update " + m_Table + " set " + string.Join("=?,", m_Columns) + "=? where " + m_Key + "=?", parameters))
                FillList();
        }

        private void bt_Delete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择一行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (MessageBox.Show("确实要删除吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CUntily cu = new CUntily();
                if (cu.ExecSql("delete from " + m_Table + " where " + m_Key + "=?", dataGridView1.SelectedRows[0].Cells[0].Value.ToString()))
                    FillList();
            }
        }

        /// <summary>
        /// The picked row's values go into the text boxes, to be changed there. While FillList
        /// adds rows, a shown grid selects each new row before its cells hold values.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // With no selection, as after ClearSelection, the boxes keep their text.
            if (dataGridView1.SelectedRows.Count == 0)
                return;
            for (int i = 0; i < textBoxes.Length; i++)
                textBoxes[i].Text = Convert.ToString(dataGridView1.SelectedRows[0].Cells[i + 1].Value);
        }
    }
}
