/*
 * Control, docked to fill its parent, for the per-field print coordinates and the QR code's place
 * and version. Load fills the grid from ZuoBiao ordered by ID and fills the three QR boxes from
 * GetEWMXY. 保存 commits any open edit and parses every row and the QR values into locals. Only when
 * all of them pass does it issue one update per grid row, keyed on that row's ID cell, and then
 * one ZuoBiao_EWM update.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 打印坐标设置: the 34 ZuoBiao rows (X and width in mm of each printed field) and the QR
    /// code's place and version in ZuoBiao_EWM.
    /// </summary>
    public class PrintZuoBiao : UserControl
    {
        private Label label6;
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox EWM_X;
        private TextBox EWM_Y;
        private TextBox EWM_Width;
        private RichTextBox richTextBox1;
        private Button bt_Save;

        public PrintZuoBiao()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        private void InitializeComponent()
        {
            this.label6 = new Label();
            this.pictureBox1 = new PictureBox();
            this.groupBox1 = new GroupBox();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.EWM_X = new TextBox();
            this.EWM_Y = new TextBox();
            this.EWM_Width = new TextBox();
            this.richTextBox1 = new RichTextBox();
            this.bt_Save = new Button();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = SystemColors.ActiveCaption;
            this.label6.ForeColor = SystemColors.ActiveCaptionText;
            this.label6.Location = new Point(12, 6);
            this.label6.Name = "label6";
            this.label6.Text = "打印坐标设置";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = SystemColors.ActiveCaption;
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(734, 23);
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Location = new Point(17, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(420, 600);
            this.groupBox1.Text = "文本坐标(毫米，从发票左边框算起，须为整数)";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dataGridView1.Location = new Point(15, 22);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(390, 565);
            this.dataGridView1.TabIndex = 1;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "编号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 45;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "名称";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "横坐标";
            this.Column3.Name = "Column3";
            this.Column3.Width = 70;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "宽度";
            this.Column4.Name = "Column4";
            this.Column4.Width = 70;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.EWM_X);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.EWM_Y);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.EWM_Width);
            this.groupBox2.Location = new Point(452, 38);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(238, 120);
            this.groupBox2.Text = "二维码";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 27);
            this.label1.Name = "label1";
            this.label1.Text = "横坐标(mm)：";
            // 
            // EWM_X
            // 
            this.EWM_X.Location = new Point(110, 24);
            this.EWM_X.Name = "EWM_X";
            this.EWM_X.Size = new Size(100, 21);
            this.EWM_X.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 57);
            this.label2.Name = "label2";
            this.label2.Text = "纵坐标(mm)：";
            // 
            // EWM_Y
            // 
            this.EWM_Y.Location = new Point(110, 54);
            this.EWM_Y.Name = "EWM_Y";
            this.EWM_Y.Size = new Size(100, 21);
            this.EWM_Y.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 87);
            this.label3.Name = "label3";
            this.label3.Text = "版本(大小)：";
            // 
            // EWM_Width
            // 
            this.EWM_Width.Location = new Point(110, 84);
            this.EWM_Width.Name = "EWM_Width";
            this.EWM_Width.Size = new Size(100, 21);
            this.EWM_Width.TabIndex = 4;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = SystemColors.Control;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.ForeColor = Color.Red;
            this.richTextBox1.Location = new Point(452, 170);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(238, 75);
            this.richTextBox1.Text = "横坐标和宽度以毫米为单位，须为整数。二维码的坐标从发票左上角算起，可以是负值；版本越大，二维码越大。修改后可在设置向导中打印发票样张查看效果。";
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new Point(452, 255);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new Size(75, 23);
            this.bt_Save.TabIndex = 5;
            this.bt_Save.Text = "保存";
            this.bt_Save.Click += new EventHandler(this.bt_Save_Click);
            // 
            // PrintZuoBiao
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Name = "PrintZuoBiao";
            this.Size = new Size(734, 684);
            this.Load += new EventHandler(this.PrintZuoBiao_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void PrintZuoBiao_Load(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            // bt_Save_Click reads cells by index: 0 is the ID it updates by, and 2 and 3 are X and
            // width, so the column order must stay as laid out.
            cu.FillDataGrid("select ID,Name,X,Width from ZuoBiao order by ID", dataGridView1);
            // GetEWMXY is read as X, Y and version at indexes 0 to 2.
            string[] EWM = cu.GetEWMXY();
            EWM_X.Text = EWM[0];
            EWM_Y.Text = EWM[1];
            EWM_Width.Text = EWM[2];
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell still being typed in; without it that value would not yet
            // be in Cells[...].Value.
            dataGridView1.EndEdit();
            int[,] ZuoBiao = new int[dataGridView1.Rows.Count, 2];
            double ewmX, ewmY;
            int ewmWidth;
            // GetZuoBiao int.Parses X and Width, and the sample print int.Parses the QR version,
            // so all of them are checked before anything is written.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                // Convert.ToString gives "" for a null cell, so an empty cell fails just as text
                // does. "12.5" fails too, since int.TryParse takes no decimals.
                if (!int.TryParse(Convert.ToString(row.Cells[2].Value), out ZuoBiao[i, 0])
                    || !int.TryParse(Convert.ToString(row.Cells[3].Value), out ZuoBiao[i, 1]))
                {
                    MessageBox.Show("“" + row.Cells[1].Value + "”的横坐标和宽度必须是整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // The QR X and Y may be fractional or negative, e.g. -3.5, while the version must be
            // whole, so "2.0" is rejected.
            if (!double.TryParse(EWM_X.Text, out ewmX) || !double.TryParse(EWM_Y.Text, out ewmY)
                || !int.TryParse(EWM_Width.Text, out ewmWidth))
            {
                MessageBox.Show("二维码的坐标必须是数字，版本必须是整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            CUntily cu = new CUntily();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                cu.ExecSql("update ZuoBiao set X=?,Width=? where ID=?", ZuoBiao[i, 0].ToString(), ZuoBiao[i, 1].ToString(),
                    Convert.ToString(dataGridView1.Rows[i].Cells[0].Value));
            }
            // The success message depends only on this update's result.
            if (cu.ExecSql("update ZuoBiao_EWM set X=?,Y=?,Width=?", ewmX.ToString(CultureInfo.InvariantCulture),
                    ewmY.ToString(CultureInfo.InvariantCulture), ewmWidth.ToString()))
            {
                MessageBox.Show("打印坐标设置成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
