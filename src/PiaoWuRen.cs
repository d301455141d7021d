/*
 * Dialog that hosts one BaseDataList built at Load time rather than in the constructor, so
 * m_DlgKind can be set after construction and before showing. Any value other than "DaiBanRen",
 * including the default, gives the contact list over Setup_LianXiRen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 票务联系人 / 票务代办人: the base data list in a dialog. m_DlgKind, set before ShowDialog,
    /// picks Setup_LianXiRen ("LianXiRen") or Setup_DaiBanRen ("DaiBanRen").
    /// </summary>
    public class PiaoWuRen : Form
    {
        public string m_DlgKind = "LianXiRen";
        private BaseDataList m_List;

        public PiaoWuRen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // PiaoWuRen
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(710, 460);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PiaoWuRen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.PiaoWuRen_Load);
            this.ResumeLayout(false);
        }

        private void PiaoWuRen_Load(object sender, EventArgs e)
        {
            if (m_DlgKind == "DaiBanRen")
                m_List = new BaseDataList("票务代办人", "Setup_DaiBanRen", "ID", new string[] { "DaiBanRen" }, new string[] { "代办人" }, 1);
            else
                m_List = new BaseDataList("票务联系人", "Setup_LianXiRen", "ID", new string[] { "LianXiRen" }, new string[] { "联系人" }, 1);
            // The window title follows the same test as the list above, so the title and the list
            // always agree.
            this.Text = m_DlgKind == "DaiBanRen" ? "票务代办人" : "票务联系人";
            this.Controls.Add(m_List);
        }
    }
}
