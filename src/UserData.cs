/*
 * Edits the user's stations, kept as Shift_JIS text with one name TAB URL line each. ReadStations
 * serves both this dialog and the station window, which files the stations under area 12, and OK
 * rewrites the whole file from the grid.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Muukebox
{
    public partial class UserData : Form
    {
        public UserData()
        {
            InitializeComponent();
        }

        // ユーザーが追加した放送局 (1行に 放送局名 TAB URL)
        public static string USER_DATA = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"CyteVex\Muukebox\UserData.dat");

        // 保存した放送局の行 (サイマルラジオの画面も読む)
        public static string[] ReadStations()
        {
            if (!File.Exists(USER_DATA))
            {
                return new string[0];
            }
            // Splits on \n only and drops empty lines, which matches how btnOK_Click joins the
            // rows.
            return File.ReadAllText(USER_DATA, Encoding.GetEncoding("Shift_JIS")).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private void UserData_Load(object sender, EventArgs e)
        {
            foreach (string line in ReadStations())
            {
                // Each tab field fills one cell in column order, name then URL.
                dataGridView1.Rows.Add(line.Split(new char[] { '\t' }));
            }
        }

        // 放送局名とURLがそろった行だけを保存する
        private void btnOK_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            string sData = "";
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                string sName = (row.Cells[0].Value ?? "").ToString().Trim();
                string sUrl  = (row.Cells[1].Value ?? "").ToString().Trim();
                // Rows missing either field are left out, including the grid's blank new-row line,
                // whose cells are null.
                if (sName != "" && sUrl != "")
                {
                    if (sData != "")
                    {
                        sData += "\n";
                    }
                    sData += sName + "\t" + sUrl;
                }
            }
            File.WriteAllText(USER_DATA, sData, Encoding.GetEncoding("Shift_JIS"));
        }
    }
}
