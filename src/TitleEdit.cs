/*
 * Shows the owner's aryTitle one entry per grid row and, on OK, writes each row back to the same
 * index. Rows cannot be added or deleted, so row i always matches aryTitle[i].
 */
using System;
using System.Windows.Forms;

namespace Muukebox
{
    public partial class TitleEdit : Form
    {
        public TitleEdit()
        {
            InitializeComponent();
        }

        // プレイリストの曲名を一覧にする
        private void TitleEdit_Load(object sender, EventArgs e)
        {
            foreach (object title in ((Muukebox)this.Owner).aryTitle)
            {
                dataGridView1.Rows.Add(title.ToString());
            }
        }

        // 編集した曲名を戻す
        private void btnOK_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            System.Collections.ArrayList aryTitle = ((Muukebox)this.Owner).aryTitle;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // A cleared cell is stored as an empty string.
                aryTitle[i] = (dataGridView1.Rows[i].Cells[0].Value ?? "").ToString();
            }
        }
    }
}
